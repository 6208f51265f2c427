namespace CallaDex
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager script;

        protected global::System.Web.UI.UpdatePanel updContato;

        protected global::System.Web.UI.WebControls.TextBox txtNome;

        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.TextBox txtAssunto;

        protected global::System.Web.UI.WebControls.TextBox txtMensagem;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Button btnEnviar;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator frvRequireName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator frvEmail;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator frvAssunto;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator frvMensagem;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revEmail;
    }
}
