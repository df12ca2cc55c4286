// Stand-in for the RichTextBoxPrintExtendedCtrl control (not served by any package registry):
// the same printing rich text box as RichTextBoxPrintCtrl, under the name and namespace the code
// uses for it.
namespace RichTextBoxPrintExtendedCtrl
{
    public class RichTextBoxPrintExtendedCtrl : RichTextBoxPrintCtrl.RichTextBoxPrintCtrl
    {
    }
}
