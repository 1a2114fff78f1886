/*
 * Calls the native PelrizoSAT.dll functions and turns their replies into lists of key/value pairs.
 * Each public method of SatDriverWrapper first gets a fresh session number from NumberSession,
 * labelled with a command description, and that number is saved to the file before the device
 * call. It then calls the matching PelrizoSATFunctions method, which converts the number and any
 * numeric strings to int and reads the reply as a UTF-8 C string. Finally processReturn splits the
 * reply on '|' and passes the fields, with a fixed per-command integer, to
 * CommandsUtils.montarRetorno.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ActivationSoftware.Sessao;

namespace ActivationSoftware.Utils
{
    /// <summary>
    /// Thin managed front for PelrizoSAT.dll: each public method turns the string session number into
    /// an int, calls the native entry point and copies the returned C string into a managed string.
    /// </summary>
    class PelrizoSATFunctions
    {
        //Ativação
        [DllImport("PelrizoSAT.dll", EntryPoint = "AtivarSAT", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _AtivarSAT(int numeroSessao, [MarshalAs(UnmanagedType.I4)] int tipoCertificado, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] String cnpjContribuinte, [MarshalAs(UnmanagedType.I4)] int cUF);

        //Comunicar certificado ICP-brasil
        [DllImport("PelrizoSAT.dll", EntryPoint = "ComunicarCertificadoICPBRASIL", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _ComunicarCertificadoICPBRASIL(int numberSession, [MarshalAs(UnmanagedType.LPStr)] String codAtivacao, [MarshalAs(UnmanagedType.LPStr)] String crt);

        //Consultar SAT
        [DllImport("PelrizoSAT.dll", EntryPoint = "ConsultarSAT", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _ConsultarSAT(int numberSession);

        //Associar assinatura
        [DllImport("PelrizoSAT.dll", EntryPoint = "AssociarAssinatura", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _AssociarAssinatura(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoAtivacao, [MarshalAs(UnmanagedType.LPStr)] String cnpjValue, [MarshalAs(UnmanagedType.LPStr)] String assinaturaCnpj);

        //Consultar número de sessão
        [DllImport("PelrizoSAT.dll", EntryPoint = "ConsultarNumeroSessao", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _ConsultarNumeroSessao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoAtivacao, [MarshalAs(UnmanagedType.I4)] int cNumeroSessao);

        //Atualizar software SAT
        [DllImport("PelrizoSAT.dll", EntryPoint = "AtualizarSoftwareSAT", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _AtualizarSoftwareSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoAtivacao);

        //Bloquear SAT
        [DllImport("PelrizoSAT.dll", EntryPoint = "BloquearSAT", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _BloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao);

        //Desbloquear SAT
        [DllImport("PelrizoSAT.dll", EntryPoint = "DesbloquearSAT", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _DesbloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao);

        //Extrair logs do SAT
        [DllImport("PelrizoSAT.dll", EntryPoint = "ExtrairLogs", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _ExtrairLogs(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao);

        //Trocar código de ativação
        [DllImport("PelrizoSAT.dll", EntryPoint = "TrocarCodigoDeAtivacao", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _TrocarCodigoDeAtivacao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)]  String codigoDeAtivacao, [MarshalAs(UnmanagedType.I4)] int opcao, [MarshalAs(UnmanagedType.LPStr)]  String novoCodigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)]  String confirmacaoDoCodigoDeAtivacao);

        //Teste fim-a-fim
        [DllImport("PelrizoSAT.dll", EntryPoint = "TesteFimAFim", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _TesteFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] String dadosConfiguracaoXml);

        //Configurar interface de rede
        [DllImport("PelrizoSAT.dll", EntryPoint = "ConfigurarInterfaceDeRede", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _ConfigurarInterfaceDeRede(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] String dadosConfiguracaoXml);

        //Consultar status operacional
        [DllImport("PelrizoSAT.dll", EntryPoint = "ConsultarStatusOperacional", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _ConsultarStatusOperacional(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] String codigoDeAtivacao);

        /// <summary>
        /// Convert.ToInt32 drops leading zeros, so "004217" is sent as 4217. A string that is not a
        /// number throws FormatException before the native call is made.
        /// </summary>
        public static String AtivarSAT(String numeroSessao, int tipoCertificado, String codigoDeAtivacao, String cnpjContribuinte, int cUF)
        {
            IntPtr ptr = _AtivarSAT(Convert.ToInt32(numeroSessao), tipoCertificado, codigoDeAtivacao, cnpjContribuinte, cUF);
            return CopiaStringUtf8(ptr);
        }

        public static String ComunicarCertificadoICPBRASIL(String numberSession, String codAtivacao, String crt)
        {
            IntPtr ptr = _ComunicarCertificadoICPBRASIL(Convert.ToInt32(numberSession), codAtivacao, crt);
            return CopiaStringUtf8(ptr);
        }

        /// <summary>
        /// Takes only the session number; no activation code is sent.
        /// </summary>
        public static String ConsultarSAT(String numberSession)
        {
            IntPtr ptr = _ConsultarSAT(Convert.ToInt32(numberSession));
            return CopiaStringUtf8(ptr);
        }
        public static String AssociarAssinatura(String numeroSessao, String codigoAtivacao, String cnpjValue, String assinaturaCnpj)
        {
            IntPtr ptr = _AssociarAssinatura(Convert.ToInt32(numeroSessao),  codigoAtivacao,  cnpjValue,  assinaturaCnpj);
            return CopiaStringUtf8(ptr);
        }

        /// <summary>
        /// Both strings are parsed to int. cNumeroSessao comes from the caller, so text that is not
        /// numeric throws FormatException before the DLL is reached.
        /// </summary>
        public static String ConsultarNumeroSessao(String numeroSessao, String codigoAtivacao, String cNumeroSessao)
        {
            IntPtr ptr = _ConsultarNumeroSessao(Convert.ToInt32(numeroSessao), codigoAtivacao, Convert.ToInt32(cNumeroSessao));
            return CopiaStringUtf8(ptr);
        }

        /// <summary>
        /// opcao is parsed to int before the call, so "1" is sent as 1 and any text that is not a
        /// number throws FormatException.
        /// </summary>
        public static String TrocarCodigoDeAtivacao(String numeroSessao, String codigoDeAtivacao, String opcao, String novoCodigoDeAtivacao, String confirmacaoDoCodigoDeAtivacao)
        {
            IntPtr ptr = _TrocarCodigoDeAtivacao(Convert.ToInt32(numeroSessao), codigoDeAtivacao, Convert.ToInt32(opcao), novoCodigoDeAtivacao, confirmacaoDoCodigoDeAtivacao);
            return CopiaStringUtf8(ptr);
        }

        public static String BloquearSAT(String numeroSessao, String codigoDeAtivacao)
        {
            IntPtr ptr = _BloquearSAT(Convert.ToInt32(numeroSessao), codigoDeAtivacao);
            return CopiaStringUtf8(ptr);
        }

        public static String DesbloquearSAT(String numeroSessao, String codigoDeAtivacao)
        {
            IntPtr ptr = _DesbloquearSAT(Convert.ToInt32(numeroSessao), codigoDeAtivacao);
            return CopiaStringUtf8(ptr);
        }

        public static String ExtrairLogs(String numeroSessao, String codigoDeAtivacao)
        {
            IntPtr ptr = _ExtrairLogs(Convert.ToInt32(numeroSessao), codigoDeAtivacao);
            return CopiaStringUtf8(ptr);
        }

        public static String AtualizarSoftwareSAT(String numeroSessao, String codigoDeAtivacao)
        {
            IntPtr ptr = _AtualizarSoftwareSAT(Convert.ToInt32(numeroSessao), codigoDeAtivacao);
            return CopiaStringUtf8(ptr);
        }

        public static String ConfigurarInterfaceDeRede(String numeroSessao, String codigoDeAtivacao, String dadosConfiguracaoXml)
        {
            IntPtr ptr = _ConfigurarInterfaceDeRede(Convert.ToInt32(numeroSessao), codigoDeAtivacao, dadosConfiguracaoXml);
            return CopiaStringUtf8(ptr);
        }

        public static String TesteFimAFim(String numeroSessao, String codigoDeAtivacao, String dadosConfiguracaoXml)
        {
            IntPtr ptr = _TesteFimAFim(Convert.ToInt32(numeroSessao), codigoDeAtivacao, dadosConfiguracaoXml);
            return CopiaStringUtf8(ptr);
        }

        public static String ConsultarStatusOperacional(String numeroSessao, String codigoDeAtivacao)
        {
            IntPtr ptr = _ConsultarStatusOperacional(Convert.ToInt32(numeroSessao), codigoDeAtivacao);
            return CopiaStringUtf8(ptr);
        }

        /// <summary>
        /// The Ansi CharSet on the imports governs only the string arguments, so the returned
        /// pointer is decoded by hand here. The native buffer is read and never freed in this code.
        /// </summary>
        private static String CopiaStringUtf8(IntPtr ptr)
        {
            // A null pointer returns null, and processReturn then fails on it when splitting.
            if (ptr == IntPtr.Zero) return null;
            int strlen = 0;
            // Counts bytes up to the terminating zero; for the bytes 'a', 'b', 0 strlen ends at 2.
            while (Marshal.ReadByte(ptr, strlen) != 0)
            {
                strlen++;
            }
            if (strlen == 0) return "";
            byte[] buffer = new byte[strlen];
            Marshal.Copy(ptr, buffer, 0, strlen);

            // Decoding as UTF-8 turns a multi-byte sequence, such as the two bytes of an accented
            // letter, into one character.
            return Encoding.UTF8.GetString(buffer);
        }
    }

    /// <summary>
    /// A mutable key/value pair; the SatDriverWrapper methods return lists of these, built by
    /// CommandsUtils.montarRetorno.
    /// </summary>
    public class PelrizoPair
    {

        private String key;
        private String value;

        public PelrizoPair(String key, String value)
        {
            this.key = key;
            this.value = value;
        }

        public String Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        public String Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


    }

    /// <summary>
    /// The integers passed to processReturn are fixed per method: 0 ativar, 1 certificado, 4
    /// consultarSAT, 5 teste, 6 status, 7 número de sessão, 8 rede, 9 assinatura, 10 atualizar, 11
    /// logs, 12 bloquear, 13 desbloquear, 14 trocar.
    /// </summary>
    class SatDriverWrapper
    {
        

        public static List<PelrizoPair> ativarSat(int subComando, String codAtivacao, String cnpj, int cuf)
        {
            // The session number is logged and saved before the device is called, so a call that
            // fails still leaves its entry in list.nsf.
            String numberSession = NumberSession.Instance().generateNumberSession("Ativar SAT");

            // subComando is passed through as the native tipoCertificado argument.
            String returnValue = PelrizoSATFunctions.AtivarSAT(numberSession, subComando, codAtivacao, cnpj, cuf);
            
            return processReturn(returnValue, numberSession, 0);
        }

        public static List<PelrizoPair> comunicarCertificadoICPBrasil(String codAtivacao, String crt)
        {
            String numberSession = NumberSession.Instance().generateNumberSession("Comunicar Certificado ICP Brasil");

            String returnValue = PelrizoSATFunctions.ComunicarCertificadoICPBRASIL(numberSession, codAtivacao, crt);

            return processReturn(returnValue, numberSession, 1);
        }

        public static List<PelrizoPair> associarAssinatura(String codAtivacao, String cnpjValue, String assinaturaCnpj)
        {
            String numberSession = NumberSession.Instance().generateNumberSession("Assinatura dos CNPJ's");

            String returnValue = PelrizoSATFunctions.AssociarAssinatura(numberSession, codAtivacao, cnpjValue, assinaturaCnpj);

            return processReturn(returnValue, numberSession, 9);
        }

        public static List<PelrizoPair> consultarNumeroSessao(String codigoAtivacao, String cNumeroSessao)
        {
            // This is a new session number for the query itself; cNumeroSessao is the caller's
            // number to look up, and it is not checked against the log.
            String numberSession = NumberSession.Instance().generateNumberSession("Consultar Número de Sessão");
             
            String returnValue = PelrizoSATFunctions.ConsultarNumeroSessao(numberSession, codigoAtivacao, cNumeroSessao);

            return processReturn(returnValue, numberSession, 7);
        }

        public static List<PelrizoPair> atualizar(String codAtivacao)
        {
            String numberSession = NumberSession.Instance().generateNumberSession("Atualizar SAT");

            String returnValue = PelrizoSATFunctions.AtualizarSoftwareSAT(numberSession, codAtivacao);

            return processReturn(returnValue, numberSession, 10);
        }

        public static List<PelrizoPair> bloquear(String codAtivacao)
        {
            String numberSession = NumberSession.Instance().generateNumberSession("Bloquear SAT");

            String returnValue = PelrizoSATFunctions.BloquearSAT(numberSession, codAtivacao);

            return processReturn(returnValue, numberSession, 12);
        }

        public static List<PelrizoPair> desbloquear(String codAtivacao)
        {
            String numberSession = NumberSession.Instance().generateNumberSession("Desbloquear SAT");

            String returnValue = PelrizoSATFunctions.DesbloquearSAT(numberSession, codAtivacao);

            return processReturn(returnValue, numberSession, 13);
        }

        public static List<PelrizoPair> consultarStatusOperacional(String codAtivacao)
        {
            string numberSession = NumberSession.Instance().generateNumberSession("Consultar Status Operacional");

            String returnValue = PelrizoSATFunctions.ConsultarStatusOperacional(numberSession, codAtivacao);

            return processReturn(returnValue, numberSession, 6);
        }

        public static List<PelrizoPair> extrairLogs(String codAtivacao)
        {
            string numberSession = NumberSession.Instance().generateNumberSession("Extrair Logs");

            String returnValue = PelrizoSATFunctions.ExtrairLogs(numberSession, codAtivacao);

            return processReturn(returnValue, numberSession, 11);
        }

        public static List<PelrizoPair> trocarCodigoAtivacao(String codAtivacao, String opcao, String novoCodigo, String confNovoCodigo)
        {
            string numberSession = NumberSession.Instance().generateNumberSession("Trocar Código de Ativação");

            // opcao, novoCodigo and confNovoCodigo are forwarded unchanged; this method does not
            // compare the two new codes.
            String returnValue = PelrizoSATFunctions.TrocarCodigoDeAtivacao(numberSession, codAtivacao, opcao, novoCodigo, confNovoCodigo);
            return processReturn(returnValue, numberSession, 14);
        }

        public static List<PelrizoPair> testeFimAFim(String codAtivacao, String dadosVenda)
        {
            string numberSession = NumberSession.Instance().generateNumberSession("Teste Fim a Fim");

            String returnValue = PelrizoSATFunctions.TesteFimAFim(numberSession, codAtivacao, dadosVenda);

            return processReturn(returnValue, numberSession, 5);
        }

        public static List<PelrizoPair> configurarInterfaceDeRede(String codAct, String config)
        {
            string numberSession = NumberSession.Instance().generateNumberSession("Configurar Interface de Rede");
            // config is passed as the native dadosConfiguracaoXml argument without any changes.
            String returnValue = PelrizoSATFunctions.ConfigurarInterfaceDeRede(numberSession, codAct, config);
            

            return processReturn(returnValue, numberSession, 8);
        }

        /// <summary>
        /// A missing PelrizoSAT.dll is caught here only, leaving returnValue null; processReturn then
        /// throws NullReferenceException on Split, so the DLL error still ends as an exception.
        /// </summary>
        public static List<PelrizoPair> consultarSAT()
        {
            string numberSession = NumberSession.Instance().generateNumberSession("Consultar SAT");
            String returnValue = null;
            try
            {
                returnValue = PelrizoSATFunctions.ConsultarSAT(numberSession);
            }
            catch (DllNotFoundException)
            {
                
            }
            
            
            return processReturn(returnValue, numberSession, 4);
        }

        /// <summary>
        /// Splits on '|', so "a|b|c" gives three fields and an empty reply gives one empty field. A
        /// null reply throws NullReferenceException.
        /// </summary>
        public static List<PelrizoPair> processReturn(String returnMsg, String numberSession, int comando)
        {
            string[] returnsValue = returnMsg.Split('|');
            return CommandsUtils.montarRetorno(comando, returnsValue);
        }
    }
}
