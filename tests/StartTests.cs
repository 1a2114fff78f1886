/*
 * Opens FormPrincipal and checks the tab pages that each menu context shows, the splash image, the
 * icon and the About dialog. Test parallelization is turned off for the whole assembly. The tests
 * share the list.nsf file and the NumberSession static, which a concurrent test would disturb.
 */
using System.Linq;
using System.Windows.Forms;
using ActivationSoftware.Telas;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ActivationSoftware.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Tabs reads the titles of the pages currently in the tab control, in display order.
        /// </summary>
        static string[] Tabs(FormPrincipal form)
        {
            return Ui.Field<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        [Fact]
        public void OpensOnTheAtivacaoTabsWithTheSplash()
        {
            using (var form = new FormPrincipal())
            {
                form.Show();
                Assert.Equal(new[] { "Ativar SAT", "Associar Assinatura" }, Tabs(form));
                Assert.NotNull(Ui.Field<PictureBox>(form, "picBoxSplash").Image);
                Assert.NotNull(form.Icon);
            }
        }

        [Fact]
        public void EachMenuContextShowsItsTabPages()
        {
            // The contexts end on Ativação, so the loop also checks that the form can switch back
            // to the tabs it opened with.
            var contexts = new[]
            {
                ("Atualização", new[] { "Atualizar Software" }),
                ("Bloqueio/Desbloqueio", new[] { "Bloquear SAT", "Desbloquear SAT" }),
                ("Consultas", new[] { "Consultar Status Operacional", "Teste Fim a Fim", "Extrair Logs", "Consultar SAT", "Consultar Número de Sessão" }),
                ("Configuração", new[] { "Trocar Codigo Ativação", "Configurar Interface de Rede" }),
                ("Ativação", new[] { "Ativar SAT", "Associar Assinatura" }),
            };
            using (var form = new FormPrincipal())
            {
                form.Show();
                var menu = Ui.Field<ToolStripMenuItem>(form, "mstcContextos");
                var tabControl = Ui.Field<TabControl>(form, "tabControl");
                foreach (var (context, tabs) in contexts)
                {
                    // The user is on the context's last tab, in one of its fields.
                    tabControl.SelectedIndex = tabControl.TabCount - 1;
                    // The focus is placed in a tab that the context switch is about to remove.
                    form.ActiveControl = tabControl.SelectedTab.Controls[0];
                    var item = (ToolStripMenuItem)menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == context);
                    item.PerformClick();
                    Assert.Equal(tabs, Tabs(form));
                    // The clicked context is the one marked as checked in the menu.
                    Assert.True(item.Checked);
                }
            }
        }

        [Fact]
        public void AjudaSobreOpensAbout()
        {
            using (var form = new FormPrincipal())
            {
                form.Show();
                var sobre = Ui.Field<ToolStripMenuItem>(form, "sobreToolStripMenuItem1");
                // CloseDialog returns the About instance that was shown, so its labels can be
                // read.
                var about = Ui.CloseDialog<About>(sobre.PerformClick);
                Assert.NotNull(about);
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "Versão 01.00.02");
            }
        }
    }
}
