/*
 * Feeds CommandsUtils.montarRetorno raw reply fields for a command number and checks how many
 * labeled pairs it makes and what their keys are. It also checks that NumberSession reads its log
 * back and trims it, and that ReturnScreen shows and saves only some of the rows it is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActivationSoftware.Sessao;
using ActivationSoftware.Telas;
using ActivationSoftware.Utils;
using Xunit;

namespace ActivationSoftware.Tests
{
    public class ReplyRulesTests
    {
        static string[] Keys(List<PelrizoPair> pairs)
        {
            return pairs.Select(p => p.Key).ToArray();
        }

        [Fact]
        public void ShortRepliesAreATimeoutOrLabelValuePairs()
        {
            // A single field becomes the timeout pair, with that field as its value.
            var timeout = CommandsUtils.montarRetorno(10, new[] { "sem resposta" });
            Assert.Equal("Timeout da comunicação com a serial", timeout.Single().Key);
            Assert.Equal("sem resposta", timeout.Single().Value);

            // Two or four fields are read as label and value in turn.
            var two = CommandsUtils.montarRetorno(10, new[] { "Erro", "porta fechada" });
            Assert.Equal(("Erro", "porta fechada"), (two.Single().Key, two.Single().Value));

            var four = CommandsUtils.montarRetorno(10, new[] { "a", "1", "b", "2" });
            Assert.Equal(new[] { ("a", "1"), ("b", "2") }, four.Select(p => (p.Key, p.Value)));
        }

        [Fact]
        public void SixFieldRepliesCarryTheCsrTheLogOrARejection()
        {
            // With six fields, command 0 labels the sixth as the CSR and command 11 labels it as
            // the log. Command 7 makes it a rejection.
            var fields = new[] { "000001", "1", "2", "3", "4", "5" };
            Assert.Equal("CSR: ", CommandsUtils.montarRetorno(0, fields)[5].Key);
            Assert.Equal("Log de Operações: ", CommandsUtils.montarRetorno(11, fields)[5].Key);
            var rejection = CommandsUtils.montarRetorno(7, fields);
            Assert.Equal(6, rejection.Count);
            Assert.Equal(new[] { "Código de Retorno", "Código de Rjeição", "Mensagem de Retorno" }, Keys(rejection).Skip(1).Take(3));
            // Five fields for command 7 give five pairs, with no sixth pair.
            Assert.Equal(5, CommandsUtils.montarRetorno(7, fields.Take(5).ToArray()).Count);
        }

        [Fact]
        public void TwelveFieldSaleAndCancelRepliesLabelTheReceipt()
        {
            // Commands 2 and 3 label 12 fields the same way, with index 8 as the consultation key.
            // Nine fields give no pairs at all.
            var sale = CommandsUtils.montarRetorno(2, Enumerable.Range(0, 12).Select(i => "v" + i).ToArray());
            Assert.Equal(12, sale.Count);
            Assert.Equal(("Chave de Consulta: ", "v8"), (sale[8].Key, sale[8].Value));
            Assert.Equal(Keys(sale), Keys(CommandsUtils.montarRetorno(3, Enumerable.Range(0, 12).Select(i => "v" + i).ToArray())));
            Assert.Empty(CommandsUtils.montarRetorno(2, Enumerable.Range(0, 9).Select(i => "v" + i).ToArray()));
        }

        [Fact]
        public void StatusNamesTheStateCodeAndDefaultsToBlockedForDeactivation()
        {
            // A status reply is 27 fields plus the state code. Codes 0 to 3 are named, and 7,
            // outside that range, gives the deactivation block.
            var names = new[] { "0", "1", "2", "3", "7" }.Select(code =>
                CommandsUtils.montarRetorno(6, Enumerable.Repeat("x", 27).Concat(new[] { code }).ToArray()).Last().Value);
            Assert.Equal(new[] { "DESBLOQUEADO", "BLOQUEIO SEFAZ", "BLOQUEIO CONTRIBUINTE", "BLOQUEIO AUTÔNOMO", "BLOQUEIO PARA DESATIVAÇÃO" }, names);
            // Without the 28th field, a status reply is cut to five pairs.
            Assert.Equal(5, CommandsUtils.montarRetorno(6, Enumerable.Repeat("x", 27).ToArray()).Count);
        }

        [Fact]
        public void SessionLogIsReadBackNewestFirstAndKeepsTheLatest100()
        {
            // The file holds 100 registers with 000001 on its first line. Nulling the static
            // instance forces the log to be read from the file again.
            File.WriteAllLines("list.nsf", Enumerable.Range(1, 100).Select(i => i.ToString("000000") + ";1/1/2026 0:0:0;Comando " + i));
            var instance = typeof(NumberSession).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            instance.SetValue(null, null);

            Assert.Equal("000001", NumberSession.Instance().getRegisters()[0].NumberSession);
            // The new session goes in front, and 000100, the last line, drops off so only 100
            // registers remain.
            var session = NumberSession.Instance().generateNumberSession("Bloquear SAT");

            instance.SetValue(null, null);
            var registers = NumberSession.Instance().getRegisters();
            Assert.Equal(100, registers.Count);
            Assert.Equal((session, "Bloquear SAT"), (registers[0].NumberSession, registers[0].CommandName));
            Assert.Equal("000001", registers[1].NumberSession);
            Assert.Equal("000099", registers[99].NumberSession);
        }

        [Fact]
        public void ReturnScreenSalvarWritesTheRowsItShows()
        {
            var pairs = new List<PelrizoPair>
            {
                new PelrizoPair("Número de Sessão", "123456"),
                new PelrizoPair("Mensagem da Sefaz", ""),
                new PelrizoPair("Ip", "000.000.000.000"),
                new PelrizoPair("Gateway", "10.1.2.1"),
            };
            var screen = new ReturnScreen(pairs);
            var shown = Ui.Field<TableLayoutPanel>(screen, "tablePanel").Controls.Cast<Control>().Select(c => c.Text).ToArray();
            // Rows with an empty value or an all-zero IP are not shown.
            Assert.Equal(new[] { "Número de Sessão", "123456", "Gateway", "10.1.2.1" }, shown);

            var file = Path.GetTempFileName();
            Ui.Field<SaveFileDialog>(screen, "sfdReturn").FileName = file;
            Ui.Call(screen, "sfdReturn_FileOk", null, null);

            // The saved file holds one "Key: value" line for each shown row, and nothing for the
            // hidden rows.
            Assert.Equal(new[] { "Número de Sessão: 123456", "Gateway: 10.1.2.1" }, File.ReadAllLines(file));

            // A file that can't be written is reported, not passed over.
            Ui.Field<SaveFileDialog>(screen, "sfdReturn").FileName = Path.Combine(file, "retorno.txt");
            Assert.NotNull(Ui.CloseDialog<Form>(() => Ui.Call(screen, "sfdReturn_FileOk", null, null)));
        }
    }
}
