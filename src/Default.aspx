<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="CallaDex.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contato</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="script" runat="server" />
        <asp:UpdatePanel ID="updContato" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <p>Nome: <asp:TextBox ID="txtNome" runat="server" />
                    <asp:RequiredFieldValidator ID="frvRequireName" runat="server" ControlToValidate="txtNome" ErrorMessage="Informe o nome." /></p>
                <p>E-mail: <asp:TextBox ID="txtEmail" runat="server" />
                    <asp:RequiredFieldValidator ID="frvEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="Informe o e-mail." />
                    <asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="E-mail inválido." /></p>
                <p>Assunto: <asp:TextBox ID="txtAssunto" runat="server" />
                    <asp:RequiredFieldValidator ID="frvAssunto" runat="server" ControlToValidate="txtAssunto" ErrorMessage="Informe o assunto." /></p>
                <p>Mensagem: <asp:TextBox ID="txtMensagem" runat="server" TextMode="MultiLine" />
                    <asp:RequiredFieldValidator ID="frvMensagem" runat="server" ControlToValidate="txtMensagem" ErrorMessage="Informe a mensagem." /></p>
                <asp:Button ID="btnEnviar" runat="server" Text="Enviar" OnClick="btnEnviar_Click" />
                <asp:Label ID="lblError" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
