/*
 * Copies a document's "Custom" property values into a string table and can add sample custom
 * properties. Each found property is looked up by name in the main form's PropCustomList to get
 * its row, and its value goes into column tipoCustom.
 */
using Microsoft.Win32;
using SolidEdgeFramework;
using System;

namespace RaldeRo
{
    // Proxy to wrap late bound objects.
    // http://visualstudiomagazine.com/Articles/2013/12/01/Make-Asynchronous-and-Parallel-Calls-to-COM-Objects.aspx?Page=1
    public partial class InteropProxy : MarshalByRefObject
    {

        public void CustomProperties(PropertySets propertySets, int tipoCustom, string[,] custom)
        {
            var customPropertySet = propertySets.Item("Custom");

            int indexProp;
            int n = 0;
            // With a table of no rows the upper bound is -1, so the first check stops the loop
            // before any property is read.
            int nFinal = custom.GetUpperBound(0);

            // l'enumerazione del customPropertySet ritorna solo le proprietà che vengono trovate
            foreach (dynamic prop in customPropertySet)
            {
                if (n > nFinal)
                    break;

                // Properties whose names are not in PropCustomList are skipped.
                if (Program.FrPrincipale.PropCustomList.ContainsKey(prop.Name))
                {
                    Program.FrPrincipale.PropCustomList.TryGetValue(prop.Name, out indexProp);

                    // Concatenating with an empty string turns a null value into "".
                    custom[indexProp, tipoCustom] = "" + prop.Value;
                    nFinal++;
                }
            }

            // Releases the COM wrapper for the property set once reading is done.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(customPropertySet);
            customPropertySet = null;

        }


        private void AddCustomProperties(PropertySets propertySets)
        {
            var customPropertySet = propertySets.Item("Custom");

            // Add new simple types.               
            foreach (object value in new object[] { "My text", int.MaxValue, 1.23, true, DateTime.Now })
            {
                var type = value.GetType();
                // Type's ToString gives the full type name, so names read like "My System.Int32".
                string name = String.Format("My {0}", type);
                Property property = (Property)customPropertySet.Add(name, value);
                Console.WriteLine("Added {0} - {1}.", property.Name, value);
            }
        }
    }
}
