// Stand-in for the outside editor-control library "Fireball", written from the program's callers.
using System;
using Fireball.Windows.Forms;

namespace Fireball.CodeEditor.SyntaxFiles
{
    /// <summary>
    /// Languages an editor can be set to. Favorites store the number, so members are only ever
    /// added at the end. The names the program's code uses (Xml, Html, ...) and the names its
    /// language list shows (XML, HTML, ...) are separate members, so ToString gives back the name
    /// that was parsed.
    /// </summary>
    public enum SyntaxLanguage
    {
        None,
        Text,
        XML,
        HTML,
        CSS,
        JavaScript,
        CSharp,
        PHP,
        DataFlex,
        Delphi,
        Java,
        JSP,
        MSIL,
        SqlServer2K5,
        SqlServer2K,
        MySql_SQL,
        Oracle_SQL,
        Perl,
        Python,
        Rtf,
        TurboPascal,
        VBNET,
        Cobol,
        CPP,
        Xml,
        Html,
        Css,
        Php,
        VbDotNet,
        TSql,
        XAngular
    }

    /// <summary>Sets an editor's language. The stand-in does not colour text; it records the choice.</summary>
    public static class CodeEditorSyntaxLoader
    {
        public static void SetSyntax(CodeEditorControl editor, SyntaxLanguage language)
        {
            if (editor == null)
            {
                throw new ArgumentNullException("editor");
            }
            editor.Language = language;
        }
    }
}
