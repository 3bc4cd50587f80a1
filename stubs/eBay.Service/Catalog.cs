// Stand-in for what eBay's SOAP server knows: the catalog file ebay-catalog.txt (beside the exe)
// of exchange rates, categories and listings, one tab-separated record a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using eBay.Service.Core.Enum;
using eBay.Service.Core.Soap;

namespace eBay.Service.Core.Enum
{
	/// <summary>The first field of a catalog line.</summary>
	public enum CatalogRecordKind { rate, category, listing }
}

namespace eBay.Service.Util
{
	public class CatalogListing
	{
		public SiteCodeType Site;
		public string ItemID, Title, Description, Seller, CategoryID, Country, PostalCode;
		public CurrencyCodeType Currency;
		/// <summary>None where the server answers without a selling status.</summary>
		public double? Price;
		public double? BuyItNow;
		public int Bids;
		public bool PayPal;
		/// <summary>None where the server answers without listing details.</summary>
		public DateTime? Start, End;
		/// <summary>Two-letter codes of the countries the seller ships to, or Worldwide.</summary>
		public string[] ShipsTo;
	}

	public class Catalog
	{
		public Dictionary<CurrencyCodeType, double> RatesToUsd = new Dictionary<CurrencyCodeType, double>();
		public CategoryTypeCollection Categories = new CategoryTypeCollection();
		public List<CatalogListing> Listings = new List<CatalogListing>();

		public static Catalog Load()
		{
			Catalog c = new Catalog();
			string path = Path.Combine(Path.GetDirectoryName(typeof(Catalog).Assembly.Location), "ebay-catalog.txt");
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] f = line.Split('\t');
				switch ((CatalogRecordKind)System.Enum.Parse(typeof(CatalogRecordKind), f[0]))
				{
					case CatalogRecordKind.rate:
						c.RatesToUsd[Currency(f[1])] = Number(f[2]);
						break;
					case CatalogRecordKind.category:
						CategoryType cat = new CategoryType();
						cat.CategoryID = f[1];
						cat.CategoryName = f[2];
						c.Categories.Add(cat);
						break;
					case CatalogRecordKind.listing:
						CatalogListing l = new CatalogListing();
						l.Site = (SiteCodeType)System.Enum.Parse(typeof(SiteCodeType), f[1]);
						l.ItemID = f[2];
						l.Title = f[3];
						l.Description = f[4];
						l.Seller = f[5];
						l.Currency = Currency(f[6]);
						if (f[7].Length > 0)
							l.Price = Number(f[7]);
						if (f[8].Length > 0)
							l.BuyItNow = Number(f[8]);
						l.Bids = int.Parse(f[9]);
						l.PayPal = f[10] == "1";
						l.CategoryID = f[11];
						l.Country = f[12];
						l.PostalCode = f[13];
						if (f[14].Length > 0)
						{
							l.Start = DateTime.Parse(f[14], CultureInfo.InvariantCulture);
							l.End = DateTime.Parse(f[15], CultureInfo.InvariantCulture);
						}
						l.ShipsTo = f[16].Split(' ');
						c.Listings.Add(l);
						break;
				}
			}
			return c;
		}

		/// <summary>The amount in US dollars at the catalog's rate.</summary>
		public AmountType ToUsd(CurrencyCodeType currency, double value)
		{
			AmountType a = new AmountType();
			a.currencyID = CurrencyCodeType.USD;
			a.Value = Math.Round(value * RatesToUsd[currency], 2);
			return a;
		}

		static CurrencyCodeType Currency(string code)
		{
			return (CurrencyCodeType)System.Enum.Parse(typeof(CurrencyCodeType), code);
		}

		static double Number(string s)
		{
			return double.Parse(s, CultureInfo.InvariantCulture);
		}
	}
}
