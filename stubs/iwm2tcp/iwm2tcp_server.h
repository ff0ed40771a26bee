/*
 * Stand-in for the native device libraries iwm2tcp_rdr_simul and iwm2tcp_mio_simul, which this
 * project doesn't have: a small TCP server shared by both. Each enabled device listens on its
 * port and serves one host at a time, with plain text commands, one a line.
 */
#ifndef IWM2TCP_SERVER_H
#define IWM2TCP_SERVER_H

#define EXPORT __attribute__((visibility("default")))

typedef void (*device_cb)(unsigned char idx);
/* Called with each line that the host of device idx sends, without its end of line. */
typedef void (*line_handler)(unsigned char idx, const char *line);

void server_init(line_handler handler);
void server_set_callbacks(device_cb connect_cb, device_cb disconnect_cb);
int server_enable(unsigned char idx, unsigned short tcp_port);
int server_start(void);
int server_stop(void);
/* Writes text to the host of device idx; 0 when no host is connected. */
int server_send(unsigned char idx, const char *text);
/* Reads a command "name n1 n2 ...": 1 when line holds it with exactly count decimal numbers. */
int server_parse(const char *line, const char *name, unsigned long *values, int count);

#endif
