/*
 * Turns a reply that is already split into string fields into a list of label/value pairs for
 * display, choosing the layout by a numeric command index from 0 to 14. Most commands start from
 * basicReturn, which picks a layout from the field count alone, and some then append
 * command-specific fields when the reply has an exact expected length. One builder makes its own
 * list, and two clear the basic list and rebuild it with different labels. Values pass through
 * unchanged except the operational state code, which is mapped to a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ActivationSoftware.Utils
{
    public class CommandsUtils
    {
        /// <summary>
        /// The index is matched only by these literal cases and there is no default, so an index
        /// such as 15 or -1 leaves result null rather than an empty list, and callers must handle
        /// null.
        /// </summary>
        public static List<PelrizoPair> montarRetorno(int comando, String[] vector)
        {
            List<PelrizoPair> result = null;
            switch (comando)
            {
                case 0: result = montarRetornoAtivar(vector); break;
                case 1: result = montarRetornoICPBrasil(vector); break;
                case 2: result = montarRetornoEnviarDadosVenda(vector); break;
                case 3: result = montarRetornoCancelar(vector); break;
                case 4: result = montarRetornoConsultarSAT(vector); break;
                case 5: result = montarRetornoTesteFimAFim(vector); break;
                case 6: result = montarRetornoConsultarStatusOperacional(vector); break;
                case 7: result = montarRetornoConsultarNumeroSessao(vector); break;
                case 8: result = montarRetornoConfigurarRede(vector); break;
                case 9: result = montarRetornoAssociarAssinatura(vector); break;
                case 10: result = montarRetornoAtualizarSAT(vector); break;
                case 11: result = montarRetornoExtrairLogs(vector); break;
                case 12: result = montarRetornoBloquearSAT(vector); break;
                case 13: result = montarRetornoDesbloquearSAT(vector); break;
                case 14: result = montarRetornoTrocarCodigo(vector); break;
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoAtivar(String[] vector)
        {
            List<PelrizoPair> result = basicReturn(vector);
            // With six fields, basicReturn has already labelled indexes 0 to 4, so only index 5 is
            // appended as the CSR; any other length keeps the basic layout alone.
            if (vector.Count() == 6)
            {
                result.Add(new PelrizoPair("CSR: ", vector[5]));
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoICPBrasil(String[] vector)
        {
            return basicReturn(vector);
        }

        /// <summary>
        /// Doesn't use basicReturn: a 6-field reply gets six labels and a 12-field reply gets those
        /// plus six sale fields. Any other length, including the one-field timeout and the short
        /// pair replies that basicReturn would handle, yields an empty list.
        /// </summary>
        private static List<PelrizoPair> montarRetornoEnviarDadosVenda(String[] vector)
        {
            List<PelrizoPair> result = new List<PelrizoPair>();
            if (vector.Count() == 6)
            {
                result.Add(new PelrizoPair("Número de Sessão: ", vector[0]));
                result.Add(new PelrizoPair("Código de Retorno: ", vector[1]));
                result.Add(new PelrizoPair("Código de Erro: ", vector[2]));
                result.Add(new PelrizoPair("Mensagem: ", vector[3]));
                result.Add(new PelrizoPair("Código de Erro da SEFAZ: ", vector[4]));
                result.Add(new PelrizoPair("Mensagem da SEFAZ: ", vector[5]));
            }
            // These are separate checks rather than else-if, but lengths 6 and 12 exclude each
            // other, so at most one block runs.
            if (vector.Count() == 12)
            {
                result.Add(new PelrizoPair("Número de Sessão: ", vector[0]));
                result.Add(new PelrizoPair("Código de Retorno: ", vector[1]));
                result.Add(new PelrizoPair("Código de Erro: ", vector[2]));
                result.Add(new PelrizoPair("Mensagem: ", vector[3]));
                result.Add(new PelrizoPair("Código de Errro da SEFAZ: ", vector[4]));
                result.Add(new PelrizoPair("Mensagem da SEFAZ: ", vector[5]));
                result.Add(new PelrizoPair("Cumpom Fiscal: ", vector[6]));
                result.Add(new PelrizoPair("TimeStamp: ", vector[7]));
                result.Add(new PelrizoPair("Chave de Consulta: ", vector[8]));
                result.Add(new PelrizoPair("Valor total do CF-e", vector[9]));
                result.Add(new PelrizoPair("CPF/CNPJ", vector[10]));
                result.Add(new PelrizoPair("Assinatura QRCODE: ", vector[11]));
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoCancelar(String[] vector)
        {
            // Starting from basicReturn means lengths other than 6 and 12 still get a layout. For
            // 6 or 12 fields the basic list is cleared first, so the entries aren't duplicated,
            // and then it is rebuilt with the same layouts as the sale reply.
            List<PelrizoPair> result = basicReturn(vector);

            if (vector.Count() == 6)
            {
                result.Clear();
                result.Add(new PelrizoPair("Número de Sessão: ", vector[0]));
                result.Add(new PelrizoPair("Código de Retorno: ", vector[1]));
                result.Add(new PelrizoPair("Código de Erro: ", vector[2]));
                result.Add(new PelrizoPair("Mensagem: ", vector[3]));
                result.Add(new PelrizoPair("Código de Erro da SEFAZ: ", vector[4]));
                result.Add(new PelrizoPair("Mensagem da SEFAZ: ", vector[5]));
            }
            if (vector.Count() == 12)
            {
                result.Clear();
                result.Add(new PelrizoPair("Número de Sessão: ", vector[0]));
                result.Add(new PelrizoPair("Código de Retorno: ", vector[1]));
                result.Add(new PelrizoPair("Código de Erro: ", vector[2]));
                result.Add(new PelrizoPair("Mensagem: ", vector[3]));
                result.Add(new PelrizoPair("Código de Errro da SEFAZ: ", vector[4]));
                result.Add(new PelrizoPair("Mensagem da SEFAZ: ", vector[5]));
                result.Add(new PelrizoPair("Cumpom Fiscal: ", vector[6]));
                result.Add(new PelrizoPair("TimeStamp: ", vector[7]));
                result.Add(new PelrizoPair("Chave de Consulta: ", vector[8]));
                result.Add(new PelrizoPair("Valor total do CF-e", vector[9]));
                result.Add(new PelrizoPair("CPF/CNPJ", vector[10]));
                result.Add(new PelrizoPair("Assinatura QRCODE: ", vector[11]));
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoConsultarSAT(String[] vector)
        {
            return basicReturn(vector);
        }

        private static List<PelrizoPair> montarRetornoTesteFimAFim(String[] vector)
        {
            List<PelrizoPair> result = basicReturn(vector);

            // Only a 9-field reply gets extra detail: basicReturn labelled indexes 0 to 4, and
            // indexes 5 to 8 are appended here in order.
            if (vector.Count() == 9)
            {
                result.Add(new PelrizoPair("Cumpom Fiscal: ", vector[5]));
                result.Add(new PelrizoPair("TimeStamp: ", vector[6]));
                result.Add(new PelrizoPair("Número do Documento Fiscal: ", vector[7]));
                result.Add(new PelrizoPair("Chave de Consulta: ", vector[8]));
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoConsultarStatusOperacional(String[] vector)
        {
            List<PelrizoPair> result = basicReturn(vector);
            String operationalState;

            // Only the full 28-field reply adds detail. Indexes 5 to 26 are appended in order
            // after the five basic entries, and index 27 is translated to a state name and added
            // last, giving 28 entries in all.
            if (vector.Count() == 28)
            {
     
                result.Add(new PelrizoPair("Número de Série", vector[5]));
                result.Add(new PelrizoPair("Tipo da Lan", vector[6]));
                result.Add(new PelrizoPair("Ip", vector[7]));
                result.Add(new PelrizoPair("Mac Address", vector[8]));
                result.Add(new PelrizoPair("Máscara de Rede", vector[9]));
                result.Add(new PelrizoPair("Gateway", vector[10]));
                result.Add(new PelrizoPair("DNS Primário", vector[11]));
                result.Add(new PelrizoPair("DNS Secundário", vector[12]));
                result.Add(new PelrizoPair("Status da Lan", vector[13]));
                result.Add(new PelrizoPair("Nível da Bateria", vector[14]));
                result.Add(new PelrizoPair("Total de Memória", vector[15]));
                result.Add(new PelrizoPair("Memória Utilizada", vector[16]));
                result.Add(new PelrizoPair("Data e Hora Atual", vector[17]));
                result.Add(new PelrizoPair("Versão Software Básico", vector[18]));
                result.Add(new PelrizoPair("Versão do Layout", vector[19]));
                result.Add(new PelrizoPair("Último CF-e Enviado", vector[20]));
                result.Add(new PelrizoPair("Primeiro CF-e Armazenado", vector[21]));
                result.Add(new PelrizoPair("Último CF-e Armazenado", vector[22]));
                result.Add(new PelrizoPair("Última Transmissão de CF-e", vector[23]));
                result.Add(new PelrizoPair("Última Comunicação com SEFAZ", vector[24]));
                result.Add(new PelrizoPair("Emissão do Certificado", vector[25]));
                result.Add(new PelrizoPair("Vencimento do Certificado", vector[26]));

                operationalState = vector[27];

                // Codes "0" to "3" map to their own names by exact string comparison, and any
                // other text falls through to the last name, including an empty value, "00" or "
                // 1". For example, "2" becomes BLOQUEIO CONTRIBUINTE and "7" becomes BLOQUEIO PARA
                // DESATIVAÇÃO.
                if (operationalState == "0")
                {
                    operationalState = "DESBLOQUEADO";
                }
                else if (operationalState == "1")
                {
                    operationalState = "BLOQUEIO SEFAZ";
                }
                else if (operationalState == "2")
                {
                    operationalState = "BLOQUEIO CONTRIBUINTE";
                }
                else if (operationalState == "3")
                {
                    operationalState = "BLOQUEIO AUTÔNOMO";
                }
                else
                {
                    operationalState = "BLOQUEIO PARA DESATIVAÇÃO";
                }

                result.Add(new PelrizoPair("Estado de Operação", operationalState));
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoConsultarNumeroSessao(String[] vector)
        {
            List<PelrizoPair> result = basicReturn(vector);

            // A six-field reply here carries a rejection code at index 2 and the return message at
            // index 3. basicReturn would have put the message label on index 2, so the list is
            // cleared and every field is relabelled.
            if (vector.Count() == 6)
            {
                result.Clear();
                result.Add(new PelrizoPair("Número de Sessão", vector[0]));
                result.Add(new PelrizoPair("Código de Retorno", vector[1]));
                result.Add(new PelrizoPair("Código de Rjeição", vector[2]));
                result.Add(new PelrizoPair("Mensagem de Retorno", vector[3]));
                result.Add(new PelrizoPair("Código Mensagem SEFAZ", vector[4]));
                result.Add(new PelrizoPair("Mensagem da Sefaz", vector[5]));
            }

            return result;
        }

        /// <summary>
        /// Like the other pass-through builders below, this one shows only the basicReturn layout,
        /// so any reply fields past index 4 are not displayed.
        /// </summary>
        private static List<PelrizoPair> montarRetornoConfigurarRede(String[] vector)
        {
            return basicReturn(vector);
        }

        private static List<PelrizoPair> montarRetornoAssociarAssinatura(String[] vector)
        {
            return basicReturn(vector);
        }

        private static List<PelrizoPair> montarRetornoAtualizarSAT(String[] vector)
        {
            return basicReturn(vector);
        }

        private static List<PelrizoPair> montarRetornoExtrairLogs(String[] vector)
        {
            List<PelrizoPair> result = basicReturn(vector);

            // With six fields, the log text at index 5 is appended after the five basic entries;
            // any other length keeps the basic layout.
            if (vector.Count() == 6)
            {
                result.Add(new PelrizoPair("Log de Operações: ", vector[5]));
            }

            return result;
        }

        private static List<PelrizoPair> montarRetornoBloquearSAT(String[] vector)
        {
            return basicReturn(vector);
        }

        private static List<PelrizoPair> montarRetornoDesbloquearSAT(String[] vector)
        {
            return basicReturn(vector);
        }

        private static List<PelrizoPair> montarRetornoTrocarCodigo(String[] vector)
        {
            return basicReturn(vector);
        }

        /// <summary>
        /// Chooses the layout from the field count alone. One field is reported under a timeout
        /// label. Two to four fields are read as alternating label and value. Five or more fields
        /// get five fixed labels, and the fields after index 4 are left for the command-specific
        /// builders.
        /// </summary>
        private static List<PelrizoPair> basicReturn(String[] vector)
        {
            List<PelrizoPair> result = new List<PelrizoPair>();

            if (vector.Length == 1)
            {
                // The single field becomes the value, under a fixed label.
                result.Add(new PelrizoPair("Timeout da comunicação com a serial", vector.ElementAt(0)));
            }
            else if (vector.Length == 2)
            {
                int counter = 0;

                // C# evaluates arguments left to right, so the two counter++ calls read index 0 as
                // the label and index 1 as its value.
                result.Add(new PelrizoPair(vector.ElementAt(counter++),
                                        vector.ElementAt(counter++)));
            }
            else if (vector.Length < 5)
            {
                int counter = 0;

                // Consecutive fields are paired as label and value while a full pair remains.
                // Length 4 gives pairs (0,1) and (2,3). Length 3 gives only (0,1), and field 2 is
                // dropped. Length 0 also lands here and returns an empty list.
                while (counter + 1 < vector.Count())
                {
                    result.Add(new PelrizoPair(vector.ElementAt(counter++),
                                            vector.ElementAt(counter++)));
                }
            }
            else
            {
                // The first five fields always get these labels in this order; the builders that
                // append more fields assume this layout has already filled entries 0 to 4.
                result.Add(new PelrizoPair("Número de Sessão", vector[0]));
                result.Add(new PelrizoPair("Código de Retorno", vector[1]));
                result.Add(new PelrizoPair("Mensagem de Retorno", vector[2]));
                result.Add(new PelrizoPair("Código Mensagem SEFAZ", vector[3]));
                result.Add(new PelrizoPair("Mensagem da Sefaz", vector[4]));
            }

            return result;
        }
    }
}
