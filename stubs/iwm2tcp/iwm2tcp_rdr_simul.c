/*
 * Stand-in for the native reader library iwm2tcp_rdr_simul: host to reader
 * "LEDS <leds_value> <leds_time_ms> <leds_next_value>" and "BUZZER <buzzer_time_ms>";
 * reader to host "TAG <tag>".
 */
#include "iwm2tcp_server.h"

#include <stdio.h>

typedef void (*leds_cb)(unsigned char rdr_idx, unsigned short leds_value,
                        unsigned short leds_time_ms, unsigned short leds_next_value);
typedef void (*buzzer_cb)(unsigned char rdr_idx, unsigned short buzzer_time_ms);

static leds_cb on_leds;
static buzzer_cb on_buzzer;

static void reader_line(unsigned char idx, const char *line)
{
    unsigned long v[3];
    if (server_parse(line, "LEDS", v, 3) && on_leds)
        on_leds(idx, (unsigned short) v[0], (unsigned short) v[1], (unsigned short) v[2]);
    else if (server_parse(line, "BUZZER", v, 1) && on_buzzer)
        on_buzzer(idx, (unsigned short) v[0]);
}

EXPORT int Iwm2Tcp_InitReaderLibrary(void)
{
    server_init(reader_line);
    return 1;
}

EXPORT int Iwm2Tcp_SetReaderCallbacks(device_cb connectCb, device_cb disconnectCb,
                                      leds_cb ledsCb, buzzer_cb buzzerCb)
{
    server_set_callbacks(connectCb, disconnectCb);
    on_leds = ledsCb;
    on_buzzer = buzzerCb;
    return 1;
}

EXPORT int Iwm2Tcp_EnableReader(unsigned char idx, unsigned short tcp_port)
{
    return server_enable(idx, tcp_port);
}

EXPORT int Iwm2Tcp_ReaderSendTag(unsigned char idx, const char *tag)
{
    char text[300];
    snprintf(text, sizeof text, "TAG %s\n", tag);
    return server_send(idx, text);
}

EXPORT int Iwm2Tcp_ReadersStart(void)
{
    return server_start();
}

EXPORT int Iwm2Tcp_ReadersStop(void)
{
    return server_stop();
}
