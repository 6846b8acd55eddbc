/*
 * Stand-in for hub4com.exe, the serial to TCP/Telnet redirector. It opens the CNCB port of a pair
 * that the setupc stand-in keeps (pairs.txt beside this program) and makes the TCP connection or
 * listens as asked, reporting each step in hub4com's output lines. The virtual serial port carries
 * no data here, so what the peer sends is read and dropped.
 */
#include <arpa/inet.h>
#include <libgen.h>
#include <limits.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

static const char *interface_address;

static int pair_exists(int index)
{
    char path[PATH_MAX];
    ssize_t n = readlink("/proc/self/exe", path, sizeof(path) - 16);
    int i;
    char name[64];
    FILE *f;

    if (n < 0)
        return 0;
    path[n] = '\0';
    strcat(dirname(path), "/pairs.txt");
    f = fopen(path, "r");
    if (f == NULL)
        return 0;
    while (fscanf(f, "%d %63s", &i, name) == 2)
    {
        if (i == index)
        {
            fclose(f);
            return 1;
        }
    }
    fclose(f);
    return 0;
}

static int telnet_options_valid(const char *options)
{
    char copy[1024];
    char *option;

    snprintf(copy, sizeof(copy), "%s", options);
    for (option = strtok(copy, " \t"); option != NULL; option = strtok(NULL, " \t"))
    {
        int seconds;
        char end;
        if (sscanf(option, "--keep-active=%d%c", &seconds, &end) == 1 && seconds >= 0)
            continue;
        if (strcmp(option, "--comport=c") == 0 || strcmp(option, "--comport=s") == 0)
            continue;
        fprintf(stderr, "Invalid telnet filter option %s\n", option);
        return 0;
    }
    return 1;
}

static int bind_interface(int sock, int port)
{
    struct sockaddr_in addr;

    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_port = htons(port);
    addr.sin_addr.s_addr = htonl(INADDR_ANY);
    if (interface_address != NULL && inet_pton(AF_INET, interface_address, &addr.sin_addr) != 1)
        return -1;
    return bind(sock, (struct sockaddr *)&addr, sizeof(addr));
}

/* Reads and drops the peer's data until it closes the connection. */
static void serve(int sock)
{
    char buf[4096];

    printf("TCP(1): Connected\n");
    while (recv(sock, buf, sizeof(buf), 0) > 0)
        ;
    printf("TCP(1): Disconnected\n");
    close(sock);
}

static void run_client(const char *host, const char *port, int reconnect)
{
    struct addrinfo hints, *res;

    for (;;)
    {
        int sock = socket(AF_INET, SOCK_STREAM, 0);
        memset(&hints, 0, sizeof(hints));
        hints.ai_family = AF_INET;
        hints.ai_socktype = SOCK_STREAM;
        printf("TCP(1): Connect(\"%s:%s\") ...\n", host, port);
        if (sock >= 0
            && (interface_address == NULL || bind_interface(sock, 0) == 0)
            && getaddrinfo(host, port, &hints, &res) == 0)
        {
            int rc = connect(sock, res->ai_addr, res->ai_addrlen);
            freeaddrinfo(res);
            if (rc == 0)
            {
                serve(sock);
                sock = -1;
            }
            else
                perror("TCP(1): Connect() - ERROR");
        }
        else
            fprintf(stderr, "TCP(1): Connect(\"%s:%s\") - ERROR\n", host, port);
        if (sock >= 0)
            close(sock);
        if (reconnect < 0)
            pause();
        sleep(reconnect > 0 ? reconnect : 1);
    }
}

static int run_server(int port)
{
    int one = 1;
    int listener = socket(AF_INET, SOCK_STREAM, 0);

    setsockopt(listener, SOL_SOCKET, SO_REUSEADDR, &one, sizeof(one));
    if (bind_interface(listener, port) != 0 || listen(listener, 1) != 0)
    {
        perror("TCP(1): Listen() - ERROR");
        return 1;
    }
    printf("TCP(1): Listen(\"%s:%d\") - OK\n", interface_address ? interface_address : "0.0.0.0", port);
    for (;;)
    {
        int sock = accept(listener, NULL, NULL);
        if (sock >= 0)
            serve(sock);
    }
}

int main(int argc, char *argv[])
{
    int i, cncb = -1, reconnect = -1;
    const char *target = NULL;
    char *colon;

    setvbuf(stdout, NULL, _IOLBF, 0);
    for (i = 1; i < argc; i++)
    {
        const char *arg = argv[i];
        const char *cncb_name = strstr(arg, "CNCB");
        if (strncmp(arg, "--create-filter=telnet:", 23) == 0)
        {
            if (!telnet_options_valid(arg + 23))
                return 2;
        }
        else if (strncmp(arg, "--create-filter=pin2con", 23) == 0 || strncmp(arg, "--add-filters=", 14) == 0
                 || strcmp(arg, "--use-driver=tcp") == 0)
            continue;
        else if (strncmp(arg, "--reconnect=", 12) == 0)
            reconnect = atoi(arg + 12);
        else if (strncmp(arg, "--interface=", 12) == 0)
            interface_address = arg + 12;
        else if (cncb_name != NULL && arg[0] == '\\')
            cncb = atoi(cncb_name + 4);
        else if (arg[0] != '-' && target == NULL)
            target = arg;
        else
        {
            fprintf(stderr, "Invalid option %s\n", arg);
            return 2;
        }
    }
    if (cncb < 0 || target == NULL)
    {
        fprintf(stderr, "Usage: hub4com [options] \\\\.\\CNCB<n> [options] <host>:<port> | <port>\n");
        return 2;
    }
    if (!pair_exists(cncb))
    {
        fprintf(stderr, "Open(\"\\\\.\\CNCB%d\") - ERROR: The system cannot find the file specified.\n", cncb);
        return 1;
    }
    printf("Open(\"\\\\.\\CNCB%d\", baud=19200, data=8, parity=no, stop=1) - OK\n", cncb);

    colon = strrchr(target, ':');
    if (colon != NULL)
    {
        *colon = '\0';
        run_client(target, colon + 1, reconnect);
    }
    return run_server(atoi(target));
}
