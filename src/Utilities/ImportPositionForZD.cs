/*
 * Matches deliverer correction lines against positions of the return documents listed by dokmag
 * ids. Matching uses prefix, index and invoice number, then checks quantity and price.
 * GetPositions loads rows through ZWPozycje, turns them into CLPozycja objects, and keeps the
 * positions that match exactly one correction. Each kept position is also recorded in
 * UsedPosition. NotImportedPositions later compares corrections with those recorded totals.
 * UsedPosition only grows on an instance, so results depend on all earlier GetPositions calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.DostawyZwroty;
using SelroTro.Zwrotnica;

namespace SelroTro.DostawyZwroty.Utilities
{
	class ImportPositionForZD
	{
		private readonly ZWPozycje _zwp;
		private readonly int _kontr_id;
		private readonly CLKomunikaty _Teksty;
		public List<CLDelivererCorrection> UsedPosition { get; private set; }
		public ImportPositionForZD(ZWPozycje zwp, int kontr_id, CLKomunikaty Teksty)
		{
			_zwp = zwp;
			_kontr_id = kontr_id;
			_Teksty = Teksty;
			UsedPosition = new List<CLDelivererCorrection>();
		}
		public IEnumerable<CLPozycja> GetPositions(IEnumerable<CLDelivererCorrection> listOfCorrectionsFromDeliverer, int[] dokmagIdList)
		{

			var t = _zwp.ZwrocPozycjeDokumentuZwrotuTowrzenieZD(dokmagIdList.ToArray());
			IEnumerable<CLPozycja> allPositions = GetAllPositions(t);
			var commonPositions = FindCommonPositions(listOfCorrectionsFromDeliverer, allPositions);
			return commonPositions;
		}

		/// <summary>
		/// A correction is reported when the sums over its recorded positions differ from it. A
		/// correction with no recorded position is compared with sums of 0, so it is reported
		/// unless its quantity and price are both zero.
		/// </summary>
		public List<CLDelivererCorrection> NotImportedPositions(IEnumerable<CLDelivererCorrection> cld)
		{
			var result = new List<CLDelivererCorrection>();
			foreach (var el in cld)
			{
				var existingPositions = TryGetExistingPosition(el);
				if (existingPositions == null)
				{
					continue;
				}
				if (!IsPositionsTheSame(existingPositions, el))
				{
					result.Add(el);
				}
			}

			return result;
		}
		
		private List<CLDelivererCorrection> TryGetExistingPosition(CLDelivererCorrection el)
		{
			return UsedPosition.Where(w => w.Index == el.Index && w.Prefix == el.Prefix &&
						w.InvoiceNumber == el.InvoiceNumber).ToList();
		}

		private bool IsPositionsTheSame(List<CLDelivererCorrection> existingPositions, CLDelivererCorrection el)
		{
			// Example: correction quantity -3, price 30, with recorded positions of quantity 1 and
			// 2 and price 10 and 20. Then 3 equals 3 and 30 equals 30, so it is not reported.
			if (Math.Abs(el.QuantityCorrected) == existingPositions.Sum(s => s.QuantityCorrected))
			{
				return el.Price == existingPositions.Sum(s => s.Price);
			}
			return false;
		}

		/// <summary>
		/// Metoda odpowiedzialna za połączenie z istniejącymi pozycjami
		/// </summary>
		private IEnumerable<CLPozycja> FindCommonPositions(IEnumerable<CLDelivererCorrection> listOfCorrectionsFromDelivery,
			IEnumerable<CLPozycja> allPositions)
		{
			var commonPositions = new List<CLPozycja>();
			foreach (var el in allPositions)
			{
				if (listOfCorrectionsFromDelivery.Any(a => a.Prefix == el.Prefiks
								&& a.Index == el.Indeks && a.InvoiceNumber == el.NumerSp))
				{
					// Only a key that matches exactly one correction goes on. When two corrections
					// share a prefix, index and invoice number, the position is skipped.
					var commonPosition = listOfCorrectionsFromDelivery.Where(a => a.Prefix == el.Prefiks
						&& a.Index == el.Indeks && a.InvoiceNumber == el.NumerSp).ToList();

					if (commonPosition == null)
					{
						continue;
					}

					if (commonPosition.Count() == 1)
					{
						var pos = commonPosition.First();
						// This branch handles a partial correction: the rescaled correction price
						// must equal the position price.
						if (el.Ilosc != Math.Abs(pos.QuantityCorrected) && pos.QuantityCorrected != 0 && CountPositionValue(pos, el) == el.Cena)
						{
							AddToLists(commonPositions, el);
						}
						else if (el.Ilosc == Math.Abs(pos.QuantityCorrected) && el.Cena == pos.Price)
						{
							AddToLists(commonPositions, el);
						}
					}
				}
			}


			return commonPositions;
		}

		/// <summary>
		/// Divides by the position quantity and then by the ratio, so a zero position quantity
		/// throws DivideByZeroException; a zero corrected quantity is never passed in.
		/// </summary>
		private decimal CountPositionValue(CLDelivererCorrection existingElement, CLPozycja el)
		{
			// Example: position Ilosc 4 and Cena 10, correction -2 and Price 5. The ratio is 2/4 =
			// 0.5, and 5 / 0.5 = 10, which equals Cena.
			var quantity = Math.Abs(existingElement.QuantityCorrected) / el.Ilosc;
			return existingElement.Price / quantity;

		}

		private void AddToLists(List<CLPozycja> commonPositions, CLPozycja el)
		{
			// The position's own quantity and price are recorded, not the correction's.
			// NotImportedPositions therefore compares against values found on the documents.
			UsedPosition.Add(new CLDelivererCorrection
			{
				Index = el.Indeks,
				Prefix = el.Prefiks,
				InvoiceNumber = el.NumerSp,
				Price = el.Cena,
				QuantityCorrected = el.Ilosc
			});
			commonPositions.Add(el);
		}
		/// <summary>
		/// Metoda pobierająca pozycje - zwraca pozycje z serwisu zwrotnicy
		/// </summary>
		private IEnumerable<CLPozycja> GetAllPositions(System.Data.DataTable dataTable)
		{
			var allPositions = new List<CLPozycja>();
			foreach (System.Data.DataRow row in dataTable.Rows)
			{
				// Rows with status "S" are never converted or matched.
				if (row["status"].ToString() == "S")
					continue;

				var clp = new CLPozycja();

                // Only doksp_id, nr_magazynu_poz and reg_id default to 0 when null. A null in any
                // other numeric column yields an empty string, which makes Parse throw
                // FormatException.
                clp.DokspId = row.IsNull("doksp_id") ? 0 : int.Parse(row["doksp_id"].ToString());
                clp.DokmagId = int.Parse(row["dokmag_id"].ToString());
				clp.PozId = int.Parse(row["poz_id"].ToString());
				clp.Prefiks = row["prefiks"].ToString();
				clp.Indeks = row["indeks"].ToString();
				clp.NrStawkVat = int.Parse(row["nr_stawki_vat"].ToString());
				clp.Cena = decimal.Parse(row["cena"].ToString());
				clp.WartoscVat = decimal.Parse(row["wartosc_vat"].ToString());
				clp.Ilosc = decimal.Parse(row["ilosc"].ToString());
				clp.NumerSp = row["numer_zd"].ToString();
				clp.Docelowo = row["docelowo"].ToString();
				clp.ArtId = int.Parse(row["art_id"].ToString());
                clp.NrMagazynuPoz = row.IsNull("nr_magazynu_poz") ? 0 : int.Parse(row["nr_magazynu_poz"].ToString());
				clp.ZmienionaNazwa = row["zmieniona_nazwa"].ToString();
				clp.Rodzaj_art = row["rodzaj_art"].ToString();
                clp.RegId = row.IsNull("reg_id") ? 0 : int.Parse(row["reg_id"].ToString());
				string nr_fakt_dostawcy = row["nr_fakt_dostawcy"].ToString();
				// The number used for matching comes from numer_zd if it is non-empty. Otherwise
				// it comes from the supplier invoice number, and failing that from the text for
				// Docelowo.
				if (clp.NumerSp != "")
				{
					clp.NumerSp = clp.NumerSp;
				}
				else if (!string.IsNullOrEmpty(nr_fakt_dostawcy))
				{
					clp.NumerSp = nr_fakt_dostawcy;
				}
				else
				{
					clp.NumerSp = CLOgolne.ZwrocDocelowoTekst(clp.Docelowo, _Teksty);
				}
				allPositions.Add(clp);

			}
			return allPositions;
		}
	}
}
