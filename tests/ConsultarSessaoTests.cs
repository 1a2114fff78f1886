/*
 * Checks that Consultar on TabPageConsultarSessao sends the session chosen in its list, and that
 * it complains when no session exists. The NumberSession singleton and its list.nsf log are shared
 * state, so the second test wipes both first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Sessao;
using ActivationSoftware.Telas;
using ActivationSoftware.Utils;
using Xunit;

namespace ActivationSoftware.Tests
{
    public class ConsultarSessaoTests
    {
        [Fact]
        public void ConsultarAsksForTheSessionOnTheClickedLine()
        {
            // bloquear logs a new session, and the first value of its reply is that session's
            // number.
            var clicked = SatDriverWrapper.bloquear("12345678")[0].Value;
            using (var form = new FormPrincipal())
            {
                form.Show();
                var page = Ui.Field<TabPageConsultarSessao>(form, "tabPageConsultarSessao");
                var sessions = Ui.Field<CheckedListBox>(page, "clbSessions");
                // Logged after the list was filled, so the list is behind NumberSession's registers.
                SatDriverWrapper.atualizar("12345678");
                Assert.StartsWith("Sessão: " + clicked, (string)sessions.Items[0]);

                sessions.SelectedIndex = 0;
                // Setting SelectedIndex does not raise Click, so the click handler is called by
                // name.
                Ui.Call(page, "clbSessions_Click", sessions, EventArgs.Empty);
                Ui.Field<ValidatorComponent>(page, "vldCodAtivacao").MaskedTextBox.Text = "12345678";
                var screen = Ui.CloseDialog<ReturnScreen>(Ui.Field<Button>(page, "btConsultar").PerformClick);

                var reply = Ui.Field<List<PelrizoPair>>(screen, "pares");
                Assert.Equal(clicked, reply[0].Value);
                Assert.Equal("16000", reply[1].Value);
            }
        }

        [Fact]
        public void ConsultarWithNoSessionLoggedNorTypedAsksForOne()
        {
            // Deleting the log and nulling the static instance makes NumberSession reload with no
            // registers, so there is nothing in the list to pick.
            File.Delete("list.nsf");
            typeof(NumberSession).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (var form = new FormPrincipal())
            {
                var page = Ui.Field<TabPageConsultarSessao>(form, "tabPageConsultarSessao");
                Ui.Field<ValidatorComponent>(page, "vldCodAtivacao").MaskedTextBox.Text = "12345678";

                // With no session, the click shows a message form instead of a ReturnScreen, and
                // the tab control is left enabled afterwards.
                Assert.NotNull(Ui.CloseDialog<Form>(() => Ui.Call(page, "btConsultar_Click", null, EventArgs.Empty)));
                Assert.True(Ui.Field<TabControl>(form, "tabControl").Enabled);
            }
        }
    }
}
