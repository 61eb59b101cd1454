using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// The account (client code) control of the bulk algo order screen. That screen only declares
    /// fields of this type and never creates or reads them, so it has no members of its own.
    /// </summary>
    public class AccountControlEx : UserControl
    {
    }
}
