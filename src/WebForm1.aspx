<%@ Page Language="C#" AutoEventWireup="true" Inherits="KsięgaGości.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Księga gości</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        Nazwa użytkownika:<br />
        <asp:TextBox ID="TextBox1" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1"
            ErrorMessage="Brak nazwy użytkownika" Text="*" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox1"
            ValidationExpression="[a-zA-Z0-9ąćęłńóśźżĄĆĘŁŃÓŚŹŻ ]+"
            ErrorMessage="Nazwa użytkownika może zawierać tylko litery, cyfry i spacje" Text="*" /><br />
        Treść wpisu:<br />
        <asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" Rows="5" Columns="40" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2"
            ErrorMessage="Brak treści wpisu" Text="*" /><br />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Dodaj wpis" OnClick="Button1_Click" /><br />
        <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
