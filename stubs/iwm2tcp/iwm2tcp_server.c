/*
 * Stand-in for the native device libraries: the TCP server that both of them build on.
 * Each library links its own copy, with its own devices and thread.
 */
#include "iwm2tcp_server.h"

#include <ctype.h>
#include <netinet/in.h>
#include <poll.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define MAX_DEVICES 256
#define LINE_MAX_LEN 256

struct device {
    unsigned short port;        /* 0: not enabled */
    int listen_fd;
    int host_fd;
    char line[LINE_MAX_LEN];
    size_t len;
};

static struct device devices[MAX_DEVICES];
static line_handler on_line;
static device_cb on_connect, on_disconnect;
static pthread_t thread;
static int running;
static int wake[2];
/* Guards host_fd against a send while the thread closes it; never held during a callback. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

void server_init(line_handler handler)
{
    on_line = handler;
}

void server_set_callbacks(device_cb connect_cb, device_cb disconnect_cb)
{
    on_connect = connect_cb;
    on_disconnect = disconnect_cb;
}

int server_enable(unsigned char idx, unsigned short tcp_port)
{
    devices[idx].port = tcp_port;
    return 1;
}

static void drop_host(int idx)
{
    pthread_mutex_lock(&lock);
    close(devices[idx].host_fd);
    devices[idx].host_fd = -1;
    pthread_mutex_unlock(&lock);
    if (on_disconnect)
        on_disconnect((unsigned char) idx);
}

static void accept_host(int idx)
{
    int fd = accept(devices[idx].listen_fd, NULL, NULL);
    if (fd < 0)
        return;
    if (devices[idx].host_fd >= 0) {
        close(fd);              /* one host at a time */
        return;
    }
    pthread_mutex_lock(&lock);
    devices[idx].host_fd = fd;
    devices[idx].len = 0;
    pthread_mutex_unlock(&lock);
    if (on_connect)
        on_connect((unsigned char) idx);
}

static void read_host(int idx)
{
    struct device *d = &devices[idx];
    char buf[LINE_MAX_LEN];
    ssize_t n = read(d->host_fd, buf, sizeof buf);
    if (n <= 0) {
        drop_host(idx);
        return;
    }
    for (ssize_t i = 0; i < n; i++) {
        if (buf[i] == '\n') {
            if (d->len > 0 && d->line[d->len - 1] == '\r')
                d->len--;
            d->line[d->len] = '\0';
            d->len = 0;
            if (on_line)
                on_line((unsigned char) idx, d->line);
        } else if (d->len < LINE_MAX_LEN - 1) {
            d->line[d->len++] = buf[i];
        }
    }
}

static void *serve(void *arg)
{
    struct pollfd fds[1 + 2 * MAX_DEVICES];
    int idx_of[1 + 2 * MAX_DEVICES];
    (void) arg;
    for (;;) {
        int n = 0;
        fds[n].fd = wake[0];
        fds[n++].events = POLLIN;
        for (int i = 0; i < MAX_DEVICES; i++) {
            if (devices[i].listen_fd >= 0) {
                idx_of[n] = i;
                fds[n].fd = devices[i].listen_fd;
                fds[n++].events = POLLIN;
            }
            if (devices[i].host_fd >= 0) {
                idx_of[n] = i;
                fds[n].fd = devices[i].host_fd;
                fds[n++].events = POLLIN;
            }
        }
        if (poll(fds, n, -1) < 0)
            continue;
        if (fds[0].revents)
            break;
        for (int k = 1; k < n; k++) {
            if (!fds[k].revents)
                continue;
            if (fds[k].fd == devices[idx_of[k]].listen_fd)
                accept_host(idx_of[k]);
            else
                read_host(idx_of[k]);
        }
    }
    for (int i = 0; i < MAX_DEVICES; i++) {
        if (devices[i].host_fd >= 0)
            drop_host(i);
        if (devices[i].listen_fd >= 0)
            close(devices[i].listen_fd);
        devices[i].listen_fd = -1;
    }
    return NULL;
}

static int listen_on(unsigned short port)
{
    struct sockaddr_in addr;
    int one = 1;
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return -1;
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_addr.s_addr = htonl(INADDR_ANY);
    addr.sin_port = htons(port);
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(fd, (struct sockaddr *) &addr, sizeof addr) < 0 || listen(fd, 4) < 0) {
        close(fd);
        return -1;
    }
    return fd;
}

int server_start(void)
{
    int ok = 1;
    if (running || pipe(wake) < 0)
        return 0;
    for (int i = 0; i < MAX_DEVICES; i++) {
        devices[i].host_fd = -1;
        devices[i].listen_fd = devices[i].port ? listen_on(devices[i].port) : -1;
        if (devices[i].port && devices[i].listen_fd < 0)
            ok = 0;
    }
    if (pthread_create(&thread, NULL, serve, NULL) != 0) {
        close(wake[0]);
        close(wake[1]);
        return 0;
    }
    running = 1;
    return ok;
}

int server_stop(void)
{
    if (!running)
        return 0;
    if (write(wake[1], "", 1) != 1)
        return 0;
    pthread_join(thread, NULL);
    close(wake[0]);
    close(wake[1]);
    running = 0;
    return 1;
}

int server_send(unsigned char idx, const char *text)
{
    size_t len = strlen(text);
    int ok;
    pthread_mutex_lock(&lock);
    ok = running && devices[idx].host_fd >= 0
        && send(devices[idx].host_fd, text, len, MSG_NOSIGNAL) == (ssize_t) len;
    pthread_mutex_unlock(&lock);
    return ok;
}

int server_parse(const char *line, const char *name, unsigned long *values, int count)
{
    size_t len = strlen(name);
    const char *p = line + len;
    if (strncmp(line, name, len) != 0)
        return 0;
    for (int i = 0; i < count; i++) {
        char *end;
        if (*p != ' ')
            return 0;
        while (*p == ' ')
            p++;
        if (!isdigit((unsigned char) *p))
            return 0;
        values[i] = strtoul(p, &end, 10);
        if (values[i] > 65535)
            return 0;
        p = end;
    }
    while (*p == ' ')
        p++;
    return *p == '\0';
}
