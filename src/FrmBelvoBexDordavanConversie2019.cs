/*
 * Form on FrmBelvoBexBasis whose constructor lays out two buttons via InitializeComponent; only
 * the copy button has its Click event wired.
 */
using System;
using ScriptaUtil;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexDordavanConversie2019 : FrmBelvoBexBasis
    {
        #region constructors

        public FrmBelvoBexDordavanConversie2019()
        {
            InitializeComponent();
        }
        #endregion

        private void knKopieerDebiteuren_Click(object sender, EventArgs e)
        {
        }
    }
}
