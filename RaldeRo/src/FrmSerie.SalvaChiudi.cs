/*
 * Saves and closes one model in the batch, and when the settings ask for it also refreshes, saves
 * and closes its linked drawing and saves a copy for sending. In both branches the model is closed
 * last, and both COM references are released afterwards. The four ref counters are passed through
 * to SalvaInvioSerie, which may change them for the caller.
 */
using ControlSaveDL;
using MsgFormSelect;
using SolidEdgeDraft;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {			
		// uso di questa routine se il carnetto non è presente o se ne faccio a meno
		// in questo caso mi salvo la tavola 2D se necessario, salvo il file, chiudo il file
		private void Azione_SalvaChiudiFile(dynamic Document, SolidEdgeDraft.DraftDocument DocumentDraft, string fullName3D, ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
		{
			// Solid Edge alerts are switched off before saving so the batch is not held up by
			// application dialogs.
			Program.FrPrincipale.Se_Application.DisplayAlerts = false;
			System.Threading.Thread.Sleep(600);
			Program.FrAttesa.TxProcesso(false, false, 0, true, Document.FullName);
			SalvaDocumento(Document);
			Program.FrPrincipale.Se_Application.DoIdle();

			//devo attivare e salvare il file di tavola associato
			if (Program.PR.Serie_SalvaDraft & DocumentDraft != null)
			{
				// The drawing is activated before its links are pointed at the model's file name
				// and before it is saved.
				DocumentDraft.Activate();

				Program.FrAttesa.TxProcesso(false, false, 0, true, DocumentDraft.FullName);
				//aggiorno link della tavola al 3d
				Program.PR.RedefineLinks(DocumentDraft, Program.PR.FILTRANOMEFILE(fullName3D));
				// Views are refreshed only when Serie_AggiornaDraft is also set; otherwise only
				// the links are redefined.
				if (Program.PR.Serie_AggiornaDraft)
				{
					// aggiorno le viste quotate
					Program.PR.UpdateAllViewsInAllSheets(DocumentDraft);
				}
				SalvaDocumento(DocumentDraft);
				Program.FrPrincipale.Se_Application.DoIdle();
				// The drawing is closed before the copy for sending is made and before the model
				// is closed.
				ChiudiDocumento(DocumentDraft);
				//se richiesto salvo una copia in invio
				if (Program.PR.Serie_SalvaInvio)
				{
					Program.FrAttesa.TxProcesso(false, false, 0, true, Document.FullName + TX_SALVATAGGI_INVIO);
					// The model is activated again because the drawing was the active document
					// until now.
					Document.Activate();
					SalvaInvioSerie(Document, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
				}
				ChiudiDocumento(Document);
			}
			else
			{
				//se richiesto salvo una copia in invio
				if (Program.PR.Serie_SalvaInvio)
				{
					Program.FrAttesa.TxProcesso(false, false, 0, true, Document.FullName + TX_SALVATAGGI_INVIO);
					SalvaInvioSerie(Document, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
				}
				ChiudiDocumento(Document);
			}

			// The COM references are released after closing; setting the parameters to null
			// affects only this method.
			if (Document != null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(Document); //libero la memoria
				Document = null;
			}
			if (DocumentDraft != null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(DocumentDraft); //libero la memoria
				DocumentDraft = null;
			}
			Program.FrPrincipale.Se_Application.DoIdle();
		}
    }
}
