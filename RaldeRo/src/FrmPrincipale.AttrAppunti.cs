/*
 * Nested value type holds one attribute's source file, attribute set, assembly flag, names and
 * value.
 */
using System.Windows.Forms;

namespace RaldeRo
{

      public partial class FrmPrincipale : Form
  {
    public struct AttrAppunti
    {
      public string FullNameFile;

      /// <summary>
      /// Copying the struct copies only this reference, so every copy shares one attribute-set
      /// object.
      /// </summary>
      public object ObjAttrSet;

      public bool Assieme;

      public string Name;

      public string DisplayName;

      public string Valore;
    }
  }
}
