/*
 * Reads the first item of the shared selection set and classifies it into one of three shapes by
 * probing which properties can be read, then branches on that shape and on the direction flag.
 * Every move removes entry 1 from Program.FrPrincipale.Se_SelectSet before adding the new target.
 * The return value is always the target's PartDocument.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidEdgeFramework;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        public SolidEdgeFramework.SolidEdgeDocument ProcessPathFinder(bool avanti = true)
        {
            dynamic Item = null;
            bool flag = false;
            int percorso;
            try
            {
                // If even the first selected item cannot be read, there is nothing to move from,
                // so the method gives up with null.
                Item = Program.FrPrincipale.Se_SelectSet.Item(1);
            }
            catch
            {
                return null;
            }
            // The probes run in a fixed order and the first readable property wins:
            // Parent.FullName sets percorso 0, OccurrenceFileName sets 1, and
            // Object.OccurrenceFilename on a fresh read of item 1 sets 2.
            try
            {
                string fullName = Item.Parent.FullName;
                percorso = 0;
            }
            catch
            {
                try
                {
                    string occurrenceFileName = Item.OccurrenceFileName;
                    percorso = 1;
                }
                catch
                {
                    try
                    {
                        dynamic Item2 = Program.FrPrincipale.Se_SelectSet.Item(1);
                        string occurrenceFilename = Item2.Object.OccurrenceFilename;
                        percorso = 2;
                    }
                    catch
                    {
                        return null;
                    }
                }
            }

            if (percorso == 0)
            {
                // The non-short-circuit & evaluates Count() even when avanti is false. Only a
                // forward move descends, to the first child, Item(1).
                if (Item.Count() > 0 & avanti)
                {
                    Program.FrPrincipale.Se_SelectSet.Remove(1);
                    Program.FrPrincipale.Se_SelectSet.Add(Item(1));
                    return (SolidEdgeFramework.SolidEdgeDocument)Item(1).PartDocument;
                }
                return null;
            }

            if (percorso == 2)
            {
                // Shape 2 only supports moving backward, up to ImmediateParent.
                if (!avanti)
                {
                    Program.FrPrincipale.Se_SelectSet.Remove(1);
                    Program.FrPrincipale.Se_SelectSet.Add(Item.ImmediateParent);
                    return (SolidEdgeFramework.SolidEdgeDocument)Item.ImmediateParent.PartDocument;
                }
                return null;
            }

            if (avanti)
            {
                // When the selection is already the last sibling, that sibling's document is
                // returned and the selection is left unchanged.
                if (Program.FrPrincipale.Se_SelectSet.Item(1) == Item.Parent(Item.Parent().Count()))
                {
                    return (SolidEdgeFramework.SolidEdgeDocument)Item.Parent(Item.Parent().Count()).PartDocument;
                }
                // The flag marks where the selection was found, and the next index is taken. For
                // example, with 4 siblings and the selection at 2, the flag is set at 2 and
                // sibling 3 is chosen.
                for (int num = 1; num <= Item.Parent().Count(); num++)
                {
                    if (Program.FrPrincipale.Se_SelectSet.Item(1) == Item.Parent(num))
                    {
                        flag = true;
                    }
                    else if (flag)
                    {
                        Program.FrPrincipale.Se_SelectSet.Remove(1);
                        Program.FrPrincipale.Se_SelectSet.Add(Item.Parent(num));
                        return (SolidEdgeFramework.SolidEdgeDocument)Item.Parent(num).PartDocument;
                    }
                }
                return null;
            }

            // The backward case mirrors the forward one: the first sibling is the boundary.
            if (Program.FrPrincipale.Se_SelectSet.Item(1) == Item.Parent(1))
            {
                return (SolidEdgeFramework.SolidEdgeDocument)Item.Parent(1).PartDocument;
            }
            // The scan runs in descending order, so a selection at 3 picks sibling 2.
            for (int i = Item.Parent().Count(); i >= 1; i--)
            {
                if (Program.FrPrincipale.Se_SelectSet.Item(1) == Item.Parent(i))
                {
                    flag = true;
                }
                else if (flag)
                {
                    Program.FrPrincipale.Se_SelectSet.Remove(1);
                    Program.FrPrincipale.Se_SelectSet.Add(Item.Parent(i));
                    return (SolidEdgeFramework.SolidEdgeDocument)Item.Parent(i).PartDocument;
                }
            }
            return null;
        }
    }
}
