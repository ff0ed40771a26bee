/*
 * Stand-in for the native I/O module library iwm2tcp_mio_simul: host to module
 * "SET <out_idx> <out_set_time_ms>" and "CLEAR <out_idx>"; module to host "INPUT <in_idx> <0|1>".
 */
#include "iwm2tcp_server.h"

#include <stdio.h>

typedef void (*set_output_cb)(unsigned char mio_idx, unsigned char out_idx,
                              unsigned short out_set_time_ms);
typedef void (*clear_output_cb)(unsigned char mio_idx, unsigned char out_idx);

static set_output_cb on_set_output;
static clear_output_cb on_clear_output;

static void module_line(unsigned char idx, const char *line)
{
    unsigned long v[2];
    if (server_parse(line, "SET", v, 2) && v[0] <= 255 && on_set_output)
        on_set_output(idx, (unsigned char) v[0], (unsigned short) v[1]);
    else if (server_parse(line, "CLEAR", v, 1) && v[0] <= 255 && on_clear_output)
        on_clear_output(idx, (unsigned char) v[0]);
}

EXPORT int Iwm2Tcp_InitModuleLibrary(void)
{
    server_init(module_line);
    return 1;
}

EXPORT int Iwm2Tcp_SetModuleCallbacks(device_cb connectCb, device_cb disconnectCb,
                                      set_output_cb setOutputCb, clear_output_cb clearOutputCb)
{
    server_set_callbacks(connectCb, disconnectCb);
    on_set_output = setOutputCb;
    on_clear_output = clearOutputCb;
    return 1;
}

EXPORT int Iwm2Tcp_EnableModule(unsigned char idx, unsigned short tcp_port)
{
    return server_enable(idx, tcp_port);
}

EXPORT int Iwm2Tcp_ModuleInputChange(unsigned char idx, unsigned char in_idx, int value)
{
    char text[32];
    snprintf(text, sizeof text, "INPUT %u %d\n", in_idx, value ? 1 : 0);
    return server_send(idx, text);
}

EXPORT int Iwm2Tcp_ModulesStart(void)
{
    return server_start();
}

EXPORT int Iwm2Tcp_ModulesStop(void)
{
    return server_stop();
}
