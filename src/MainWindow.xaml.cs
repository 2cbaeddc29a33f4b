/*
 * Keeps the point-of-sale window's data in memory and drives it from button handlers. Products and
 * services are entered into two managers, packages are built from the current selections, and all
 * items can be filtered, sorted, saved to XML and reloaded. Each handler reads text boxes or
 * selections, updates the managers or the package list, then rebuilds the matching list box, so
 * state and display stay in step. One id counter numbers both products and services, and it is
 * raised past the loaded ids after a load. Display lists hold ToString text, while the selection
 * lists hold the objects themselves so a package can be built from them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using EntitatiPOS;

namespace POSAppWPF
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Products and services go to separate managers of the same type so each kind can be
        /// listed and rebuilt on its own; filtering and saving merge the two.
        /// </summary>
        private ProdusAbstractMgr produsMgr = new ProdusAbstractMgr();
        private ProdusAbstractMgr serviciuMgr = new ProdusAbstractMgr();
        /// <summary>
        /// Kept in the same order as lstPachete, including after either sort.
        /// </summary>
        private List<Pachet> pachete = new List<Pachet>();
        /// <summary>
        /// Next id for a product or service; it starts at 1 and is only ever raised.
        /// </summary>
        private int idCounter = 1;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e) { }

        private void btnAdaugaProdus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string nume = txtNume.Text;
                // A non-numeric price throws here, before the counter advances, so a failed entry
                // uses up no id; the catch shows the message.
                int pret = int.Parse(txtPret.Text);
                string categorie = txtCategorie.Text;
                // The code carries this item's own id (id 1 gets code "C1"); the counter advances
                // only after the code string is built.
                Produs p = new Produs(idCounter, nume, "C"+idCounter++, "Generic", pret, categorie);
                produsMgr.Adauga(p);
                lstProduse.Items.Add(p.ToString());
                // The selection list holds the object rather than its text, so the package handler
                // can cast SelectedItem back to Produs.
                lstSelectieProduse.Items.Add(p);
                txtNume.Clear();
                txtPret.Clear();
                txtCategorie.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Eroare: " + ex.Message);
            }
        }

        private void btnAdaugaServiciu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string nume = txtServiciuNume.Text;
                int pret = int.Parse(txtServiciuPret.Text);
                string categorie = txtServiciuCategorie.Text;
                // As with products, the "S" code carries the item's own id, and
                // products and services share one counter, so ids are unique across both kinds.
                var s = new Serviciu(idCounter, nume, "S" + idCounter++, "Generic", pret, categorie);
                serviciuMgr.Adauga(s);
                lstServicii.Items.Add(s.ToString());
                lstSelectieServicii.Items.Add(s);
                txtServiciuNume.Clear();
                txtServiciuPret.Clear();
                txtServiciuCategorie.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Eroare: " + ex.Message);
            }
        }

        private void btnCreeazaPachet_Click(object sender, RoutedEventArgs e)
        {
            var p = new Pachet();
			p.Categorie = txtCategoriePachet.Text;
			// At most one product is taken, from the single selection; if none is selected the
			// package may still be made of services alone.
			var produs = lstSelectieProduse.SelectedItem as Produs;
			if (produs != null)
			{
				if (produs.CanAddToPackage(p))
				{
					p.AdaugaElement(produs);
				}
				else
				{
					// A rejected product stops the whole package, and nothing is added to pachete.
					MessageBox.Show("Nu se poate adăuga mai mult de un produs în pachet.");
					return;
				}
			}
			// A service that fails CanAddToPackage is skipped without a message, unlike the
			// product.
			foreach (var serv in lstSelectieServicii.SelectedItems)
			{
				var s = serv as Serviciu;
				if (s != null)
					if (s.CanAddToPackage(p))
						p.AdaugaElement(s);
			}
			// Dacă pachetul e gol, nu-l adăuga
			if (p.Elemente.Count == 0)
			{
				MessageBox.Show("Pachetul nu conține niciun element valid.");
				return;
			}
			// The price is computed once here and stored; both sorts call CalculeazaPret again
			// rather than reading Pret.
			p.Pret = p.CalculeazaPret();
			pachete.Add(p);
			lstPachete.Items.Add(p.ToString());
		}

		private void btnFiltrare_Click(object sender, RoutedEventArgs e)
		{
			string criteriu = (cmbFiltru.SelectedItem as ComboBoxItem)?.Content.ToString();
			string valoare = txtFiltruValoare.Text;
			if (string.IsNullOrWhiteSpace(valoare))
			{
				MessageBox.Show("Introduceți o valoare pentru filtru.");
				return;
			}
			IFiltrare filtrare = new FiltrareSimpla();
			ICriteriu criteriuObj = null;
			// With no filter chosen in the combo box, criteriuObj stays null and is passed on as
			// null.
			if (criteriu == "Categorie")
			{
				criteriuObj = new CriteriuCategorie(valoare);
			}
			else if (criteriu == "Pret maxim")
			{
				// TryParse keeps text such as "abc" out of the criterion; "25" gives pretMax 25.
				if (!int.TryParse(valoare, out int pretMax))
				{
					MessageBox.Show("Introduceți un număr valid pentru preț.");
					return;
				}
				criteriuObj = new CriteriuPretMaxim(pretMax);
			}
			var toateProduse = new List<ProdusAbstract>();
			toateProduse.AddRange(produsMgr.GetToate());
			toateProduse.AddRange(serviciuMgr.GetToate());
			// Packages are not in this list, so only products and services can appear in the
			// results.
			var rezultate = filtrare.Filtreaza(toateProduse, criteriuObj);
			lstFiltrate.Items.Clear();
			foreach (var r in rezultate)
			{
				lstFiltrate.Items.Add(r.ToString());
			}
		}

		private void btnSaveXml_Click(object sender, RoutedEventArgs e)
		{
			// Colectăm toate datele
			var toate = new List<ProdusAbstract>();
			toate.AddRange(produsMgr.GetToate());
			toate.AddRange(serviciuMgr.GetToate());
			// Packages are appended after products and services, which gives the saved file that
			// order.
			toate.AddRange(pachete);

			try
			{
				// Folosim SaveFileDialog din WPF (nu Windows Forms)
				var dialog = new Microsoft.Win32.SaveFileDialog();
				dialog.Filter = "XML Files (*.xml)|*.xml";
				if (dialog.ShowDialog() == true)
				{
					SerializareHelper.SaveToXml(toate, dialog.FileName);
					MessageBox.Show("Datele au fost salvate cu succes!");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Eroare la salvare: " + ex.Message);
			}
		}

		private void btnLoadXml_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				var dialog = new Microsoft.Win32.OpenFileDialog();
				dialog.Filter = "XML Files (*.xml)|*.xml";
				if (dialog.ShowDialog() == true)
				{
					// The file is read before anything is cleared, so if loading throws, the
					// current data and lists stay as they were.
					var continut = SerializareHelper.LoadFromXml(dialog.FileName);
					// Golește listele curente
					lstProduse.Items.Clear();
					lstServicii.Items.Clear();
					lstSelectieProduse.Items.Clear();
					lstSelectieServicii.Items.Clear();
					lstPachete.Items.Clear();
					// Reinițializează managerii și listele
					produsMgr = new ProdusAbstractMgr();
					serviciuMgr = new ProdusAbstractMgr();
					pachete.Clear();
					foreach (var obj in continut)
					{
						// Objects of any other type in the file are ignored. idCounter is raised
						// above every id loaded, so new items after a load take ids not in the
						// file.
						idCounter = Math.Max(idCounter, obj.Id + 1);
						if (obj is Produs p)
						{
							produsMgr.Adauga(p);
							lstProduse.Items.Add(p.ToString());
							lstSelectieProduse.Items.Add(p);
						}
						else if (obj is Serviciu s)
						{
							serviciuMgr.Adauga(s);
							lstServicii.Items.Add(s.ToString());
							lstSelectieServicii.Items.Add(s);
						}
						else if (obj is Pachet pk)
						{
							pachete.Add(pk);
							lstPachete.Items.Add(pk.ToString());
						}
					}
					MessageBox.Show("Datele au fost încărcate cu succes!");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Eroare la încărcare: " + ex.Message);
			}
		}

		private void btnSortPachete_Click(object sender, RoutedEventArgs e)
		{
			if (pachete.Count == 0)
			{
				MessageBox.Show("Nu există pachete de sortat.");
				return;
			}
			// OrderBy is stable, so packages of equal price keep their relative order; ToList
			// builds a new list that then replaces pachete.
			var pacheteSortate = pachete.OrderBy(p => p.CalculeazaPret()).ToList();
			lstPachete.Items.Clear();
			foreach (var p in pacheteSortate)
			{
				lstPachete.Items.Add(p.ToString());
			}
			// Reassigning keeps pachete in the same order as the list box.
			pachete = pacheteSortate;
		}

		private void btnFiltrareMultipla_Click(object sender, RoutedEventArgs e)
		{
			var toateProduse = new List<ProdusAbstract>();
			toateProduse.AddRange(produsMgr.GetToate());
			toateProduse.AddRange(serviciuMgr.GetToate());

			var criterii = new List<ICriteriu>();

			// Adaugă criteriul pentru categorie dacă există
			if (!string.IsNullOrWhiteSpace(txtFiltruCategorie.Text) && txtFiltruCategorie.Text != "Categorie")
			{
				criterii.Add(new CriteriuCategorie(txtFiltruCategorie.Text));
			}
			// Adaugă criteriul pentru preț maxim dacă există
			if (int.TryParse(txtFiltruPretMax.Text, out int pretMax))
			{
				criterii.Add(new CriteriuPretMaxim(pretMax));
			}

			if (criterii.Count == 0)
			{
				MessageBox.Show("Introduceți cel puțin un criteriu de filtrare.");
				return;
			}

			// The one or two gathered criteria are wrapped in a single CriteriuCompus and applied
			// in one filtering pass.
			ICriteriu criteriu = new CriteriuCompus(criterii);
			IFiltrare filtrare = new FiltrareSimpla();
			var rezultate = filtrare.Filtreaza(toateProduse, criteriu);

			lstFiltrateMultiple.Items.Clear();
			foreach (var r in rezultate)
			{
				lstFiltrateMultiple.Items.Add(r.ToString());
			}
		}
		private void btnSortPacheteDescr_Click(object sender, RoutedEventArgs e)
		{
			if (pachete.Count == 0)
			{
				MessageBox.Show("Nu există pachete de sortat.");
				return;
			}
			// Works like the ascending sort, but puts the highest price first.
			var pacheteSortate = pachete.OrderByDescending(p => p.CalculeazaPret()).ToList();
			lstPachete.Items.Clear();
			foreach (var p in pacheteSortate)
			{
				lstPachete.Items.Add(p.ToString());
			}
			pachete = pacheteSortate;
		}
    }
}
