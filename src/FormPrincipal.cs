/*
 * Builds the main window of the activation tool, which sorts its twelve tab pages into five groups
 * and shows one group at a time in a single TabControl, switched from the "Menu" drop-down. The
 * constructor must keep its order: the culture is set before the designer code runs, the designer
 * code creates the pages, and only then can initLists put those page fields into the groups. The
 * group lists are indexed by position in the drop-down, so their order in contextos must match the
 * menu items. The static instance, set last, lets enableScreen toggle the tab control from any
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ActivationSoftware.Telas;
using ActivationSoftware.Utils;

namespace  ActivationSoftware{

    public class FormPrincipal : Form
    {
        /// <summary>
        /// Stays null until the constructor finishes, so enableScreen must only be called after the
        /// form is built, or it throws NullReferenceException.
        /// </summary>
        private static FormPrincipal instance = null;
        private PictureBox picBoxSplash;
        /// <summary>
        /// Holds the five page groups; each group's index equals its item's position in the
        /// drop-down (0 Ativação through 4 Configuração), with the separator at 5 and Sair at 6.
        /// </summary>
        private List<List<TabPage>> contextos;
        private List<TabPage> ativacao;
        private List<TabPage> atualizacao;
        private List<TabPage> consultas;
        private List<TabPage> bloqueioDesbloqueio;
        private List<TabPage> configuracao;

        TabPageTrocarCodigoAtivacao tabPageTrocar;
        TabPageTesteFimAFim tabPageTesteFimAFim;
        TabPageAtualizar tabPageAtualizar;
        TabPageAtivar tabPageAtivar;
        TabPageAssociar tabPageAssociar;
        TabPageConfigurarRede tabPageConfigurarRede;
        TabPageExtrairLogs tabPageExtrairLogs;
        TabPageBloquear tabPageBloquear;
        TabPageDesbloquear tabPageDesbloquear;
        TabPageConsultarStatus tabPageConsultarStatus;
        TabPageConsultarSessao tabPageConsultarSessao;
        TabPageConsultarSAT tabPageConsultarSAT;


        #region events

        public static FormPrincipal Instance
        {
            get{
                return instance;
            }
        }

        /// <summary>
        /// Pages are never added to tabControl in the designer code and reach it only through these
        /// lists. Must run after InitializeComponent, since before it every page field is still
        /// null.
        /// </summary>
        private void initLists()
        {
            ativacao = new List<TabPage>();
            atualizacao = new List<TabPage>();
            bloqueioDesbloqueio = new List<TabPage>();
            consultas = new List<TabPage>();
            configuracao = new List<TabPage>();

            // Add order sets the index the menu handler uses; reordering here without reordering
            // the drop-down would show the wrong group.
            contextos = new List<List<TabPage>>();
            contextos.Add(ativacao);
            contextos.Add(atualizacao);
            contextos.Add(bloqueioDesbloqueio);
            contextos.Add(consultas);
            contextos.Add(configuracao);

            // Configuração
            configuracao.Add(tabPageTrocar);
            configuracao.Add(tabPageConfigurarRede);

            // Bloqueio/Desbloqueio
            bloqueioDesbloqueio.Add(tabPageBloquear);
            bloqueioDesbloqueio.Add(tabPageDesbloquear);

            //Consultas
            consultas.Add(tabPageConsultarStatus);
            consultas.Add(tabPageTesteFimAFim);
            consultas.Add(tabPageExtrairLogs);
            consultas.Add(tabPageConsultarSAT);
            consultas.Add(tabPageConsultarSessao);

            //Atualização
            atualizacao.Add(tabPageAtualizar);

            //Ativação
            ativacao.Add(tabPageAtivar);
            ativacao.Add(tabPageAssociar);
        }

        public FormPrincipal()
        {
            // The culture name comes from the DefaultCulture app setting; if the key is missing,
            // the null name makes CultureInfo throw and the form is never created. It is set
            // before InitializeComponent so the resource lookups there use it.
            CultureInfo cultureInfo = new CultureInfo(ConfigurationSettings.AppSettings["DefaultCulture"]);
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;

            InitializeComponent();

            initLists();

            HashTableIbge.init();

            showPagesFromContextMenu(0);//Mostra-se, por padrão, as telas de ativação ao iniciar o programa.

            // Assigned last so enableScreen never reaches a half-built form.
            instance = this;
        }

        /// <summary>
        /// Receives the clicked item's position in the drop-down. Example: Consultas is at index 3,
        /// so the five query pages are shown, in the order initLists added them.
        /// </summary>
        private void showPagesFromContextMenu(int selectedIndex)
        {
            if (selectedIndex == 6)//Sair
                Application.Exit();
            else
            {
                // Clearing only detaches the pages. They stay referenced by the lists and keep
                // their state when added again. Mono's TabControl throws while removing a page
                // that holds the focus, so the TabControl itself takes the focus first.
                if (tabControl.TabCount > 0)
                    this.ActiveControl = tabControl;
                tabControl.Controls.Clear();

                foreach (TabPage page in contextos[selectedIndex])
                {
                    tabControl.Controls.Add(page);
                }
            }
        }

        /// <summary>
        /// Matches the signature of enableScreen so the method can be marshalled to the UI thread.
        /// </summary>
        private delegate void SetEnabledCallback(bool enable);
        /// <summary>
        /// When called off the UI thread it re-invokes itself through Instance.Invoke, which blocks
        /// until the UI thread has run it; that second call sees InvokeRequired false and sets
        /// Enabled.
        /// </summary>
        internal static void enableScreen(bool enable)
        {          
                if (Instance.tabControl.Parent.InvokeRequired)
                {
                    SetEnabledCallback d = new SetEnabledCallback(enableScreen);
                    Instance.Invoke(d, new object[] { enable });
                }
                else
                {
                    Instance.tabControl.Enabled = enable;
                }
        }

        /// <summary>
        /// Walks every item of the drop-down, unchecking every menu item except the clicked one and
        /// remembering the last one that was checked.
        /// </summary>
        private void contextosToolStripMenuItem_DropDownItemClicked(object sender,
            ToolStripItemClickedEventArgs e)
        {
            int contextClicked = -1; //Contexto para o qual o usuário clicou.
            ToolStripMenuItem lastChecked = null; //Contexto que estava marcado.

            for (int i = 0; i < e.ClickedItem.Owner.Items.Count; i++)
            {
                // Non-menu items are skipped, so the separator is left alone, but i still counts
                // it, which is why Sair arrives as 6.
                if (e.ClickedItem.Owner.Items[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = e.ClickedItem.Owner.Items[i] as ToolStripMenuItem;

                    if (item.Checked)
                    {
                        lastChecked = item;
                    }

                    if (e.ClickedItem == e.ClickedItem.Owner.Items[i])
                    {
                        if (item.Checked)
                        {
                            item.Checked = false;
                            return;//A tela continua a mesma na tela, por isso não há a necessidade de mostra-la novamente.
                        }

                        contextClicked = i; //O contexto clicado será marcado posteriormente.
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
            }
            // contextClicked stays -1 only when the clicked item is not a ToolStripMenuItem, such
            // as the separator; the loop has then unchecked every item, so the one that was
            // checked before is checked again.
            if (contextClicked != -1)
                showPagesFromContextMenu(contextClicked);
            else
                if (lastChecked != null)
                    lastChecked.Checked = true;
        }

        private void sobreToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        #endregion

        #region Private members

        /// <summary>
        /// The tab pages receive this container in their constructors; Dispose disposes it with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mstcContextos;
        private System.Windows.Forms.ToolStripMenuItem ativaçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem atualizaçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bloqueioDesbloqueioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem consultasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sobreToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the menu, splash picture and pages and sets their sizes;
        /// MinimumSize equals MaximumSize, so the window cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mstcContextos = new System.Windows.Forms.ToolStripMenuItem();
            this.ativaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atualizaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bloqueioDesbloqueioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobreToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageAtivar = new ActivationSoftware.Telas.TabPageAtivar(this.components);
            this.picBoxSplash = new System.Windows.Forms.PictureBox();
            this.tabPageTrocar = new ActivationSoftware.Telas.TabPageTrocarCodigoAtivacao(this.components);
            this.tabPageTesteFimAFim = new ActivationSoftware.Telas.TabPageTesteFimAFim(this.components);
            this.tabPageAtualizar = new ActivationSoftware.Telas.TabPageAtualizar(this.components);
            this.tabPageAssociar = new ActivationSoftware.Telas.TabPageAssociar(this.components);
            this.tabPageConfigurarRede = new ActivationSoftware.Telas.TabPageConfigurarRede(this.components);
            this.tabPageExtrairLogs = new ActivationSoftware.Telas.TabPageExtrairLogs(this.components);
            this.tabPageBloquear = new ActivationSoftware.Telas.TabPageBloquear(this.components);
            this.tabPageDesbloquear = new ActivationSoftware.Telas.TabPageDesbloquear(this.components);
            this.tabPageConsultarStatus = new ActivationSoftware.Telas.TabPageConsultarStatus(this.components);
            this.tabPageConsultarSAT = new ActivationSoftware.Telas.TabPageConsultarSAT(this.components);
            this.tabPageConsultarSessao = new ActivationSoftware.Telas.TabPageConsultarSessao(this.components);
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSplash)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mstcContextos,
            this.ajudaToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(745, 24);
            this.menuStrip.TabIndex = 3;
            this.menuStrip.Text = "menuStrip1";
            // 
            // mstcContextos
            // 
            this.mstcContextos.CheckOnClick = true;
            this.mstcContextos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ativaçãoToolStripMenuItem,
            this.atualizaçãoToolStripMenuItem,
            this.bloqueioDesbloqueioToolStripMenuItem,
            this.consultasToolStripMenuItem,
            this.configuraçãoToolStripMenuItem,
            this.toolStripSeparator1,
            this.sairToolStripMenuItem});
            this.mstcContextos.Name = "mstcContextos";
            this.mstcContextos.Size = new System.Drawing.Size(50, 20);
            this.mstcContextos.Text = "Menu";
            this.mstcContextos.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextosToolStripMenuItem_DropDownItemClicked);
            // 
            // ativaçãoToolStripMenuItem
            // 
            this.ativaçãoToolStripMenuItem.Checked = true;
            this.ativaçãoToolStripMenuItem.CheckOnClick = true;
            this.ativaçãoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ativaçãoToolStripMenuItem.Name = "ativaçãoToolStripMenuItem";
            this.ativaçãoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.ativaçãoToolStripMenuItem.Text = "Ativação";
            // 
            // atualizaçãoToolStripMenuItem
            // 
            this.atualizaçãoToolStripMenuItem.CheckOnClick = true;
            this.atualizaçãoToolStripMenuItem.Name = "atualizaçãoToolStripMenuItem";
            this.atualizaçãoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.atualizaçãoToolStripMenuItem.Text = "Atualização";
            // 
            // bloqueioDesbloqueioToolStripMenuItem
            // 
            this.bloqueioDesbloqueioToolStripMenuItem.CheckOnClick = true;
            this.bloqueioDesbloqueioToolStripMenuItem.Name = "bloqueioDesbloqueioToolStripMenuItem";
            this.bloqueioDesbloqueioToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.bloqueioDesbloqueioToolStripMenuItem.Text = "Bloqueio/Desbloqueio";
            // 
            // consultasToolStripMenuItem
            // 
            this.consultasToolStripMenuItem.CheckOnClick = true;
            this.consultasToolStripMenuItem.Name = "consultasToolStripMenuItem";
            this.consultasToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.consultasToolStripMenuItem.Text = "Consultas";
            // 
            // configuraçãoToolStripMenuItem
            // 
            this.configuraçãoToolStripMenuItem.CheckOnClick = true;
            this.configuraçãoToolStripMenuItem.Name = "configuraçãoToolStripMenuItem";
            this.configuraçãoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.configuraçãoToolStripMenuItem.Text = "Configuração";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.CheckOnClick = true;
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.sairToolStripMenuItem.Text = "Sair";
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sobreToolStripMenuItem1});
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            this.ajudaToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.ajudaToolStripMenuItem.Text = "Ajuda";
            // 
            // sobreToolStripMenuItem1
            // 
            this.sobreToolStripMenuItem1.Name = "sobreToolStripMenuItem1";
            this.sobreToolStripMenuItem1.Size = new System.Drawing.Size(104, 22);
            this.sobreToolStripMenuItem1.Text = "Sobre";
            this.sobreToolStripMenuItem1.Click += new System.EventHandler(this.sobreToolStripMenuItem1_Click);
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(29, 123);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(682, 277);
            this.tabControl.TabIndex = 1;
            // 
            // picBoxSplash
            // 
            this.picBoxSplash.Image = global::ActivationSoftware.Properties.Resources.image;
            this.picBoxSplash.Location = new System.Drawing.Point(33, 13);
            this.picBoxSplash.Name = "picBoxSplash";
            this.picBoxSplash.Size = new System.Drawing.Size(674, 104);
            this.picBoxSplash.TabIndex = 2;
            this.picBoxSplash.TabStop = false;
            // 
            // tabPageAtivar
            // 
            this.tabPageAtivar.BackColor = System.Drawing.Color.White;
            this.tabPageAtivar.Location = new System.Drawing.Point(4, 22);
            this.tabPageAtivar.Name = "tabPageAtivar";
            this.tabPageAtivar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAtivar.Size = new System.Drawing.Size(674, 251);
            this.tabPageAtivar.TabIndex = 0;
            this.tabPageAtivar.Text = "Ativar SAT";
            this.tabPageAtivar.UseVisualStyleBackColor = true;
            // 
            // tabPageTrocar
            // 
            this.tabPageTrocar.BackColor = System.Drawing.Color.White;
            this.tabPageTrocar.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrocar.Name = "tabPageTrocar";
            this.tabPageTrocar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrocar.Size = new System.Drawing.Size(674, 251);
            this.tabPageTrocar.TabIndex = 1;
            this.tabPageTrocar.Text = "Trocar Codigo Ativação";
            this.tabPageTrocar.UseVisualStyleBackColor = true;
            // 
            // tabPageTesteFimAFim
            // 
            this.tabPageTesteFimAFim.BackColor = System.Drawing.Color.White;
            this.tabPageTesteFimAFim.Location = new System.Drawing.Point(4, 22);
            this.tabPageTesteFimAFim.Name = "tabPageTesteFimAFim";
            this.tabPageTesteFimAFim.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTesteFimAFim.Size = new System.Drawing.Size(674, 251);
            this.tabPageTesteFimAFim.TabIndex = 0;
            this.tabPageTesteFimAFim.Text = "Teste Fim a Fim";
            this.tabPageTesteFimAFim.UseVisualStyleBackColor = true;
            // 
            // tabPageAtualizar
            // 
            this.tabPageAtualizar.BackColor = System.Drawing.Color.White;
            this.tabPageAtualizar.Location = new System.Drawing.Point(4, 22);
            this.tabPageAtualizar.Name = "tabPageAtualizar";
            this.tabPageAtualizar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAtualizar.Size = new System.Drawing.Size(674, 251);
            this.tabPageAtualizar.TabIndex = 2;
            this.tabPageAtualizar.Text = "Atualizar Software";
            this.tabPageAtualizar.UseVisualStyleBackColor = true;
            // 
            // tabPageAssociar
            // 
            this.tabPageAssociar.BackColor = System.Drawing.Color.White;
            this.tabPageAssociar.Location = new System.Drawing.Point(4, 22);
            this.tabPageAssociar.Name = "tabPageAssociar";
            this.tabPageAssociar.Size = new System.Drawing.Size(674, 251);
            this.tabPageAssociar.TabIndex = 3;
            this.tabPageAssociar.Text = "Associar Assinatura";
            this.tabPageAssociar.UseVisualStyleBackColor = true;
            // 
            // tabPageConfigurarRede
            // 
            this.tabPageConfigurarRede.BackColor = System.Drawing.Color.White;
            this.tabPageConfigurarRede.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfigurarRede.Name = "tabPageConfigurarRede";
            this.tabPageConfigurarRede.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfigurarRede.Size = new System.Drawing.Size(674, 251);
            this.tabPageConfigurarRede.TabIndex = 2;
            this.tabPageConfigurarRede.Text = "Configurar Interface de Rede";
            this.tabPageConfigurarRede.UseVisualStyleBackColor = true;
            // 
            // tabPageExtrairLogs
            // 
            this.tabPageExtrairLogs.BackColor = System.Drawing.Color.White;
            this.tabPageExtrairLogs.Location = new System.Drawing.Point(4, 22);
            this.tabPageExtrairLogs.Name = "tabPageExtrairLogs";
            this.tabPageExtrairLogs.Size = new System.Drawing.Size(674, 251);
            this.tabPageExtrairLogs.TabIndex = 4;
            this.tabPageExtrairLogs.Text = "Extrair Logs";
            // 
            // tabPageBloquear
            // 
            this.tabPageBloquear.BackColor = System.Drawing.Color.White;
            this.tabPageBloquear.Location = new System.Drawing.Point(4, 22);
            this.tabPageBloquear.Name = "tabPageBloquear";
            this.tabPageBloquear.Size = new System.Drawing.Size(674, 251);
            this.tabPageBloquear.TabIndex = 5;
            this.tabPageBloquear.Text = "Bloquear SAT";
            this.tabPageBloquear.UseVisualStyleBackColor = true;
            // 
            // tabPageDesbloquear
            // 
            this.tabPageDesbloquear.BackColor = System.Drawing.Color.White;
            this.tabPageDesbloquear.Location = new System.Drawing.Point(4, 22);
            this.tabPageDesbloquear.Name = "tabPageDesbloquear";
            this.tabPageDesbloquear.Size = new System.Drawing.Size(674, 251);
            this.tabPageDesbloquear.TabIndex = 5;
            this.tabPageDesbloquear.Text = "Desbloquear SAT";
            this.tabPageDesbloquear.UseVisualStyleBackColor = true;
            // 
            // tabPageConsultarStatus
            // 
            this.tabPageConsultarStatus.BackColor = System.Drawing.Color.White;
            this.tabPageConsultarStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageConsultarStatus.Name = "tabPageConsultarStatus";
            this.tabPageConsultarStatus.Size = new System.Drawing.Size(674, 251);
            this.tabPageConsultarStatus.TabIndex = 5;
            this.tabPageConsultarStatus.Text = "Consultar Status Operacional";
            this.tabPageConsultarStatus.UseVisualStyleBackColor = true;
            // 
            // tabPageConsultarSAT
            // 
            this.tabPageConsultarSAT.BackColor = System.Drawing.Color.White;
            this.tabPageConsultarSAT.Location = new System.Drawing.Point(4, 22);
            this.tabPageConsultarSAT.Name = "tabPageConsultarSAT";
            this.tabPageConsultarSAT.Size = new System.Drawing.Size(674, 251);
            this.tabPageConsultarSAT.TabIndex = 6;
            this.tabPageConsultarSAT.Text = "Consultar SAT";
            this.tabPageConsultarSAT.UseVisualStyleBackColor = true;
            // 
            // tabPageConsultarSessao
            // 
            this.tabPageConsultarSessao.BackColor = System.Drawing.Color.White;
            this.tabPageConsultarSessao.Location = new System.Drawing.Point(4, 22);
            this.tabPageConsultarSessao.Name = "tabPageConsultarSessao";
            this.tabPageConsultarSessao.Size = new System.Drawing.Size(674, 251);
            this.tabPageConsultarSessao.TabIndex = 7;
            this.tabPageConsultarSessao.Text = "Consultar Número de Sessão";
            this.tabPageConsultarSessao.UseVisualStyleBackColor = true;
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 425);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.picBoxSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(761, 463);
            this.MinimumSize = new System.Drawing.Size(761, 463);
            this.Name = "FormPrincipal";
            this.Text = "SAT - Software de Ativação v01.00.02";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSplash)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}
