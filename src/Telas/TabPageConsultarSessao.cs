/*
 * Queries a SAT session from a tab page, using either a typed session number or a register picked
 * from the list, together with the activation code, via SatDriverWrapper.consultarNumeroSessao.
 * The registers list and indexOfSession are shared state, refreshed by updateSessions during
 * InitializeComponent, on each list click and before each query. The Consultar button follows the
 * activation-code validator, so a query only starts with a valid code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ActivationSoftware.Sessao;
using ActivationSoftware.Utils;
using ActivationSoftware.Components;


namespace ActivationSoftware.Telas
{
    public partial class TabPageConsultarSessao : TabPage
    {
        List<PelrizoSessionRegister> registers = new List<PelrizoSessionRegister>();
        /// <summary>
        /// Index into registers used when no number is typed; it is -1 when registers is empty, or
        /// when nothing is selected after a click.
        /// </summary>
        private int indexOfSession;

        public TabPageConsultarSessao(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        
        public TabPageConsultarSessao()
        {
            InitializeComponent();
        }
        private void vldTextChanged()
        {
            btConsultar.Enabled = vldCodAtivacao.IsValid;
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            vldCodAtivacao.clear();
            cleanCheckedBox();
        }

        /// <summary>
        /// Lines are matched by their full display text, so a register differing in session,
        /// command or date gets a new line. Lines are never removed. A new line goes in at its
        /// register's index, newest first as NumberSession keeps them, so a line's index names its
        /// register. indexOfSession follows the clicked line, or else is the last register.
        /// </summary>
        private void updateSessions()
        {
            registers = NumberSession.Instance().getRegisters();
            // The selection is saved as the line's text, not its index, so restoring it after
            // inserts picks the same line even if its position moved.
            object clicked = clbSessions.SelectedItem;
            for (int i = 0; i < registers.Count; i++)
            {
                string numberSession = registers[i].NumberSession;
                string commandName = registers[i].CommandName;
                string date = registers[i].Date;
                var contains = clbSessions.Items.Contains("Sessão: " + numberSession + " : " + commandName + " : " + date);
                if (!contains)
                {
                    clbSessions.Items.Insert(i, "Sessão: " + numberSession + " : " + commandName + " : " + date);
                }
            }
            if (clicked != null)
                clbSessions.SelectedItem = clicked;
            // With no click and three registers this gives 2; with no registers it gives -1, which
            // btConsultar_Click checks before indexing.
            indexOfSession = clicked != null ? clbSessions.SelectedIndex : registers.Count - 1;
        }

        void btConsultar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);
            updateSessions();
            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            List<PelrizoPair> resultSat=null;
            // A typed number takes precedence over any selected register; only an exactly empty
            // box falls through to the list.
            if (tbNumberSession.Text != "")
            {
                resultSat = SatDriverWrapper.consultarNumeroSessao(codAtivacao, tbNumberSession.Text);
            }
            else if (indexOfSession < 0)
            {
                // No register to fall back on: nothing is logged yet and no number was typed.
                MessageBox.Show("Informe o número da sessão.");
                FormPrincipal.enableScreen(true);
                return;
            }
            else
            {
                var register = registers[indexOfSession];
                resultSat = SatDriverWrapper.consultarNumeroSessao(codAtivacao, register.NumberSession);
            }

            if(resultSat == null){
                FormPrincipal.enableScreen(true);
                return;
            }
            // Five or more pairs are treated as a full response; with fewer, for example two
            // pairs, only the first pair's value is shown, converted by StringUtils.convertToUtf8.
            if (resultSat.Count >= 5)
            {
                ReturnScreen screen = new ReturnScreen(resultSat);
                screen.ShowDialog();
            }
            else
            {
                string errormsg = resultSat[0].Value;
                errormsg = StringUtils.convertToUtf8(errormsg);
                MessageBox.Show(errormsg);
            }
            FormPrincipal.enableScreen(true);
        }

        /// <summary>
        /// Refreshes the list and unchecks every line, then overwrites the index updateSessions
        /// just computed with the clicked line's SelectedIndex.
        /// </summary>
        void clbSessions_Click(object sender, EventArgs e)
        {
            updateSessions();
            cleanCheckedBox();
            var item = (CheckedListBox)sender;
            item.CheckOnClick = true;
            indexOfSession = item.SelectedIndex;
        }

        private void cleanCheckedBox()
        {
            for (int i = 0; i < clbSessions.Items.Count; i++)
            {
                clbSessions.SetItemChecked(i, false);
            }
        }

    }
}
