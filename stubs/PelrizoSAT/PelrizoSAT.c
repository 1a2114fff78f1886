/*
 * Stand-in for PelrizoSAT.dll, the native library of the SAT device, which these machines lack.
 * Built with gcc into libPelrizoSAT.so, which Mono loads for DllImport("PelrizoSAT.dll").
 * It is no device: each entry point answers with a '|'-separated UTF-8 reply in the field
 * counts the program expects, built from what it was sent. The only state it keeps, for this
 * process alone, is a text log of the calls served (ExtrairLogs), the LAN fields of the last
 * network configuration and the state left by the last block or unblock
 * (ConsultarStatusOperacional), and the reply given to each session (ConsultarNumeroSessao).
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define SEFAZ "0000|"

typedef struct { int session; char *reply; } served_t;

static char *log_text;
static served_t *served;
static size_t served_count;
static char lan[6][64] = { "DHCP", "000.000.000.000", "000.000.000.000", "000.000.000.000",
                           "000.000.000.000", "000.000.000.000" };
static const char *lan_tags[6] = { "tipoLan", "lanIP", "lanMask", "lanGW", "lanDNS1", "lanDNS2" };
static int state_code;

static char *vformat(const char *fmt, va_list ap)
{
    va_list copy;
    va_copy(copy, ap);
    int n = vsnprintf(NULL, 0, fmt, copy);
    va_end(copy);
    char *s = malloc(n + 1);
    vsnprintf(s, n + 1, fmt, ap);
    return s;
}

static char *format(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    char *s = vformat(fmt, ap);
    va_end(ap);
    return s;
}

static const char *text(const char *s) { return s ? s : ""; }

static char *base64(const char *in)
{
    static const char abc[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    size_t len = strlen(in), o = 0;
    char *out = malloc(4 * ((len + 2) / 3) + 1);
    for (size_t i = 0; i < len; i += 3) {
        unsigned v = (unsigned char)in[i] << 16;
        if (i + 1 < len) v |= (unsigned char)in[i + 1] << 8;
        if (i + 2 < len) v |= (unsigned char)in[i + 2];
        out[o++] = abc[v >> 18 & 63];
        out[o++] = abc[v >> 12 & 63];
        out[o++] = i + 1 < len ? abc[v >> 6 & 63] : '=';
        out[o++] = i + 2 < len ? abc[v & 63] : '=';
    }
    out[o] = 0;
    return out;
}

static char *now(void)
{
    static char stamp[15];
    time_t t = time(NULL);
    strftime(stamp, sizeof stamp, "%Y%m%d%H%M%S", localtime(&t));
    return stamp;
}

/* Appends one line to the log: the time, the entry point and its arguments. */
static void log_call(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    char *call = vformat(fmt, ap);
    va_end(ap);
    char *grown = format("%s%s %s\n", text(log_text), now(), call);
    free(call);
    free(log_text);
    log_text = grown;
}

/* Keeps the reply under its session number and hands it back to the caller. */
static const char *answer(int session, char *reply)
{
    served = realloc(served, (served_count + 1) * sizeof *served);
    served[served_count].session = session;
    served[served_count++].reply = reply;
    return reply;
}

static const char *basic(int session, const char *code_and_message)
{
    return answer(session, format("%06d|%s|" SEFAZ, session, code_and_message));
}

const char *AtivarSAT(int session, int tipoCertificado, const char *codigoDeAtivacao,
                      const char *cnpjContribuinte, int cUF)
{
    log_call("AtivarSAT sessao=%06d tipoCertificado=%d codigoDeAtivacao=%s cnpjContribuinte=%s cUF=%d",
             session, tipoCertificado, text(codigoDeAtivacao), text(cnpjContribuinte), cUF);
    if (tipoCertificado == 1)
        return basic(session, "04000|Ativado corretamente");
    char *subject = format("CN=SAT,serialNumber=CNPJ:%s,ST=%d", text(cnpjContribuinte), cUF);
    char *body = base64(subject);
    char *reply = format("%06d|04006|CSR ICP-BRASIL gerado|" SEFAZ "|-----BEGIN CERTIFICATE REQUEST-----\n%s\n"
                         "-----END CERTIFICATE REQUEST-----", session, body);
    free(subject);
    free(body);
    return answer(session, reply);
}

const char *ComunicarCertificadoICPBRASIL(int session, const char *codAtivacao, const char *crt)
{
    log_call("ComunicarCertificadoICPBRASIL sessao=%06d codigoDeAtivacao=%s certificado=%s",
             session, text(codAtivacao), text(crt));
    return basic(session, "05000|Certificado transmitido com sucesso");
}

const char *ConsultarSAT(int session)
{
    log_call("ConsultarSAT sessao=%06d", session);
    return basic(session, "08000|SAT em operação");
}

const char *AssociarAssinatura(int session, const char *codigoAtivacao, const char *cnpjValue,
                               const char *assinaturaCnpj)
{
    log_call("AssociarAssinatura sessao=%06d codigoDeAtivacao=%s CNPJValue=%s assinaturaCNPJs=%s",
             session, text(codigoAtivacao), text(cnpjValue), text(assinaturaCnpj));
    return basic(session, "13000|Assinatura do AC registrada");
}

const char *ConsultarNumeroSessao(int session, const char *codigoAtivacao, int cNumeroSessao)
{
    log_call("ConsultarNumeroSessao sessao=%06d codigoDeAtivacao=%s cNumeroDeSessao=%06d",
             session, text(codigoAtivacao), cNumeroSessao);
    for (size_t i = served_count; i-- > 0;)
        if (served[i].session == cNumeroSessao)
            return answer(session, format("%s", served[i].reply));
    return answer(session, format("%06d|11003|11003|Sessão %06d não existe|" SEFAZ, session, cNumeroSessao));
}

const char *AtualizarSoftwareSAT(int session, const char *codigoAtivacao)
{
    log_call("AtualizarSoftwareSAT sessao=%06d codigoDeAtivacao=%s", session, text(codigoAtivacao));
    return basic(session, "14000|Software atualizado com sucesso");
}

const char *BloquearSAT(int session, const char *codigoDeAtivacao)
{
    log_call("BloquearSAT sessao=%06d codigoDeAtivacao=%s", session, text(codigoDeAtivacao));
    state_code = 2;
    return basic(session, "16000|Equipamento SAT bloqueado com sucesso");
}

const char *DesbloquearSAT(int session, const char *codigoDeAtivacao)
{
    log_call("DesbloquearSAT sessao=%06d codigoDeAtivacao=%s", session, text(codigoDeAtivacao));
    state_code = 0;
    return basic(session, "17000|Equipamento SAT desbloqueado com sucesso");
}

const char *ExtrairLogs(int session, const char *codigoDeAtivacao)
{
    log_call("ExtrairLogs sessao=%06d codigoDeAtivacao=%s", session, text(codigoDeAtivacao));
    char *logs = base64(log_text);
    char *reply = format("%06d|15000|Transferência completa|" SEFAZ "|%s", session, logs);
    free(logs);
    return answer(session, reply);
}

const char *TrocarCodigoDeAtivacao(int session, const char *codigoDeAtivacao, int opcao,
                                   const char *novoCodigo, const char *confNovoCodigo)
{
    log_call("TrocarCodigoDeAtivacao sessao=%06d codigoDeAtivacao=%s opcao=%d novoCodigo=%s confNovoCodigo=%s",
             session, text(codigoDeAtivacao), opcao, text(novoCodigo), text(confNovoCodigo));
    return basic(session, "18000|Código de ativação alterado com sucesso");
}

const char *TesteFimAFim(int session, const char *codigoDeAtivacao, const char *dadosVenda)
{
    log_call("TesteFimAFim sessao=%06d codigoDeAtivacao=%s dadosVenda=%s",
             session, text(codigoDeAtivacao), text(dadosVenda));
    char *cfe = base64(text(dadosVenda));
    char *stamp = now();
    char *reply = format("%06d|09000|Emitido com sucesso|" SEFAZ "|%s|%s|%06d|CFe%s%030d",
                         session, cfe, stamp, session, stamp, session);
    free(cfe);
    return answer(session, reply);
}

const char *ConfigurarInterfaceDeRede(int session, const char *codigoDeAtivacao, const char *xml)
{
    log_call("ConfigurarInterfaceDeRede sessao=%06d codigoDeAtivacao=%s dadosConfiguracao=%s",
             session, text(codigoDeAtivacao), text(xml));
    for (int i = 0; i < 6; i++) {
        char open[16], close[16];
        sprintf(open, "<%s>", lan_tags[i]);
        sprintf(close, "</%s>", lan_tags[i]);
        const char *start = strstr(text(xml), open), *end = start ? strstr(start, close) : NULL;
        size_t len = end ? (size_t)(end - start) - strlen(open) : 0;
        if (len >= sizeof lan[i])
            len = sizeof lan[i] - 1;
        if (end) {
            memcpy(lan[i], start + strlen(open), len);
            lan[i][len] = 0;
        } else
            strcpy(lan[i], i == 0 ? "DHCP" : "000.000.000.000");
    }
    return basic(session, "12000|Rede configurada com sucesso");
}

const char *ConsultarStatusOperacional(int session, const char *codigoDeAtivacao)
{
    log_call("ConsultarStatusOperacional sessao=%06d codigoDeAtivacao=%s", session, text(codigoDeAtivacao));
    char *stamp = now();
    return answer(session, format("%06d|10000|Resposta com sucesso|" SEFAZ
                                  "|900000001|%s|%s|00:00:00:00:00:00|%s|%s|%s|%s|CONECTADO|ALTO|4 GB|0 MB"
                                  "|%s|01.00.00|0.07|||||%s|20260101|20301231|%d",
                                  session, lan[0], lan[1], lan[2], lan[3], lan[4], lan[5], stamp, stamp,
                                  state_code));
}
