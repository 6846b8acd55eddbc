using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

internal class AssemblyInfo
{
    public static string Title
    {
        get
        {
            // Get all Title attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

            // If there is at least one Title attribute
            if (attributes.Length > 0)
            {
                // Select the first one
                AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];

                // If it is not an empty string, return it
                if (titleAttribute.Title != "")
                    return titleAttribute.Title;
            }

            // If there was no Title attribute, or if the Title attribute was 
            // the empty string, return the .exe name
            return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }
    }

    public static string Guid
    {
        get
        {
            // Get all Guid attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false);

            // If there is no Guid attribute
            if (attributes.Length == 0)
                throw (new System.ApplicationException("Error retrieving GUID"));

            return ((GuidAttribute)attributes[0]).Value;
        }
    }

    public static string Version
    {
        get
        {
            // Get all InformationalVersion attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            if (attributes.Length == 0)
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();

            return ((AssemblyInformationalVersionAttribute)attributes[0]).InformationalVersion;
        }
    }

    public static string Description
    {
        get
        {
            // Get all Description attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);

            // If there aren't any Description attributes, return an empty string
            if (attributes.Length == 0)
                return "";

            // If there is a Description attribute, return its value
            return ((AssemblyDescriptionAttribute)attributes[0]).Description;
        }
    }

    public static string Product
    {
        get
        {
            // Get all Product attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);

            // If there aren't any Product attributes, return an empty string
            if (attributes.Length == 0)
                return "";

            // If there is a Product attribute, return its value
            return ((AssemblyProductAttribute)attributes[0]).Product;
        }
    }

    public static string Copyright
    {
        get
        {
            // Get all Copyright attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

            // If there aren't any Copyright attributes, return an empty string
            if (attributes.Length == 0)
                return "";

            // If there is a Copyright attribute, return its value
            return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
    }

    public static string Company
    {
        get
        {
            // Get all Company attributes on this assembly
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

            // If there aren't any Company attributes, return an empty string
            if (attributes.Length == 0)
                return "";

            // If there is a Company attribute, return its value
            return ((AssemblyCompanyAttribute)attributes[0]).Company;
        }
    }

} 
