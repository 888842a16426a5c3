/*
 * Rebuilds the variabili_SE collection from the model's variable list, keyed by each item's
 * exposed name. Dimensions and variables are filtered by separate rules. Each kept entry records
 * its list position, its value, whether it has a formula, and whether it scales or acts as a
 * suppression flag.
 */
using System;
using System.Windows.Forms;

namespace RaldeRo
{
	public partial class FrmSerie : Form
	{
		private void CaricaVariabili()
		{
			dynamic value = null;
			SolidEdgeFrameworkSupport.Dimension dimension = null;
			dynamic obj = null;
			DatiVariabili datiVariabili = default(DatiVariabili);
			variabili_SE.Clear();

			// The list is read by 1-based position from 1 to Count inclusive, and Indice stores
			// that same position.
			for (int num = 1; num <= variableList_.Count; num++)
			{
				obj = variableList_.Item(num);
				SolidEdgeConstants.ObjectType type = (SolidEdgeConstants.ObjectType)obj.Type;
				if (type != SolidEdgeConstants.ObjectType.igDimension)
				{
					if (type != SolidEdgeConstants.ObjectType.igVariable)
					{
						continue;
					}
					value = obj;
				}
				else
				{
					dimension = (SolidEdgeFrameworkSupport.Dimension)obj;
					string exposeName = dimension.ExposeName;
					// Only exposed dimensions with a non-empty name and units type 1 are kept, and
					// Tipo 0 marks them as dimensions.
					if (!(dimension.Expose != 0 & exposeName != "" & dimension.UnitsType == 1))
					{
						continue;
					}
					datiVariabili.Tipo = 0;
					datiVariabili.Indice = num;
					datiVariabili.ConScala = true;
					datiVariabili.Valore = dimension.Value;
					datiVariabili.ValoreTempVar = dimension.Value;
					datiVariabili.Formula = (dimension.Formula.Trim() != "");
					datiVariabili.SoloLettura = dimension.IsReadOnly;
					datiVariabili.Sopprime = false;
					variabili_SE.Add(exposeName, datiVariabili);
					continue;
				}
				string exposeName2 = value.ExposeName;
				int expose = value.Expose;
				if (!(expose != 0 & exposeName2 != ""))
				{
					continue;
				}
				if ((value.UnitsType == 1))
				{
					datiVariabili.Tipo = 1;
					datiVariabili.Indice = num;
					datiVariabili.ConScala = true;
					datiVariabili.Valore = value.Value;
					datiVariabili.ValoreTempVar = value.Value;
					datiVariabili.Formula = (value.Formula.Trim() != "");
					datiVariabili.SoloLettura = value.IsReadOnly;
					datiVariabili.Sopprime = false;
					variabili_SE.Add(exposeName2, datiVariabili);
					continue;
				}

				// Any other variable is kept only when its units type is 58 and it is a
				// suppression variable, and such entries are marked as not scaled.
				if (!(value.UnitsType == 58 && value.IsSuppressVariable == true))
				{
					continue;
				}
				datiVariabili.Tipo = 1;
				datiVariabili.Indice = num;
				datiVariabili.ConScala = false;
				// Valore is divided by fattoreCon, while ValoreTempVar keeps the raw model value.
				datiVariabili.Valore = (value.Value / fattoreCon);
				datiVariabili.ValoreTempVar = value.Value;
				datiVariabili.Formula = (value.Formula.Trim() != "");
				datiVariabili.SoloLettura = false;
				datiVariabili.Sopprime = true;
				variabili_SE.Add(exposeName2, datiVariabili);
			}
		}
	}
}
