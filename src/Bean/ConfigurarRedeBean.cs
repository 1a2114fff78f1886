/*
 * Holds a set of network, address and proxy settings as a serializable bag of values, with no
 * behaviour of its own. Every property is a plain get/set over a private backing field. There is
 * no validation, trimming or conversion, so whatever a caller stores is returned unchanged.
 * Choices appear as an int index and, for most of them, a separate text value; the two are stored
 * independently and nothing here keeps them consistent.
 */
using System;

namespace ActivationSoftware.Bean
{
    /// <summary>
    /// Serializers that honour this attribute store the private fields by name, so renaming or
    /// retyping a backing field changes the serialized form and can break reading data written
    /// before the change.
    /// </summary>
    [Serializable]
    public class ConfigurarRedeBean
    {
        /// <summary>
        /// Leaves every field at its default: each string property reads null and each index
        /// property reads 0 until set, and that 0 cannot be told apart from a deliberately stored
        /// first index.
        /// </summary>
        public ConfigurarRedeBean()
        {
        }
        
        private string vldCodigoAtivacaoText;
        public string VldCodigoAtivacaoText
        {
            get { return vldCodigoAtivacaoText; }
            set { vldCodigoAtivacaoText = value; }
        }
        private string validMaskText;
        public string ValidMaskText
        {
            get { return validMaskText; }
            set { validMaskText = value; }
        }
        /// <summary>
        /// Setting this index does not touch CbTipoRedeText, and setting that text does not touch
        /// this index; callers that read both must set both.
        /// </summary>
        private int  cbTipoRedeIndex;
        public int  CbTipoRedeIndex
        {
            get { return cbTipoRedeIndex; }
            set { cbTipoRedeIndex = value; }
        }
        private string cbTipoRedeText;
        public string CbTipoRedeText
        {
            get { return cbTipoRedeText; }
            set { cbTipoRedeText = value; }
        }
        private string tbNomeRedeText;
        public string TbNomeRedeText
        {
            get { return tbNomeRedeText; }
            set { tbNomeRedeText = value; }
        }
        /// <summary>
        /// Same pairing rule as CbTipoRedeIndex: this index and CbSegurancaText are independent
        /// values.
        /// </summary>
        private int  cbSegurancaIndex;
        public int  CbSegurancaIndex
        {
            get { return cbSegurancaIndex; }
            set { cbSegurancaIndex = value; }
        }
        private string cbSegurancaText;
        public string CbSegurancaText
        {
            get { return cbSegurancaText; }
            set { cbSegurancaText = value; }
        }
        private string tbSenhaText;
        public string TbSenhaText
        {
            get { return tbSenhaText; }
            set { tbSenhaText = value; }
        }
        private int  cbTipoLanIndex;
        public int  CbTipoLanIndex
        {
            get { return cbTipoLanIndex; }
            set { cbTipoLanIndex = value; }
        }
        private string cbTipoLanText;
        public string CbTipoLanText
        {
            get { return cbTipoLanText; }
            set { cbTipoLanText = value; }
        }
        private string vldGatewayText;
        public string VldGatewayText
        {
            get { return vldGatewayText; }
            set { vldGatewayText = value; }
        }
        private string vldDns1Text;
        public string VldDns1Text
        {
            get { return vldDns1Text; }
            set { vldDns1Text = value; }
        }
        private string vldDns2Text;
        public string VldDns2Text
        {
            get { return vldDns2Text; }
            set { vldDns2Text = value; }
        }
        private string tbSenhaIpText;
        public string TbSenhaIpText
        {
            get { return tbSenhaIpText; }
            set { tbSenhaIpText = value; }
        }
        private string tbUsuarioIpText;
        public string TbUsuarioIpText
        {
            get { return tbUsuarioIpText; }
            set { tbUsuarioIpText = value; }
        }
        private string validIPText;
        public string ValidIPText
        {
            get { return validIPText; }
            set { validIPText = value; }
        }
        private string validPortText;
        public string ValidPortText
        {
            get { return validPortText; }
            set { validPortText = value; }
        }
        private string validProxyIPText;
        public string ValidProxyIPText
        {
            get { return validProxyIPText; }
            set { validProxyIPText = value; }
        }
        private string tbUserProxyText;
        public string TbUserProxyText
        {
            get { return tbUserProxyText; }
            set { tbUserProxyText = value; }
        }
        private string tbSenhaProxyText;
        public string TbSenhaProxyText
        {
            get { return tbSenhaProxyText; }
            set { tbSenhaProxyText = value; }
        }
        /// <summary>
        /// Unlike the other index properties, this one has no paired text property, so only the
        /// position is kept.
        /// </summary>
        private int cbTipoProxyIndex;
        public int CbTipoProxyIndex
        {
            get { return cbTipoProxyIndex; }
            set { cbTipoProxyIndex = value; }
        }
    }
}
