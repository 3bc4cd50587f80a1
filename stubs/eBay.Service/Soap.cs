// Stand-in for the eBay .NET SDK's SOAP types (eBay.Service.Core.Soap): only the members the
// program uses. Enum members carry the numbers the program casts.
using System;
using System.Collections.Generic;

namespace eBay.Service.Core.Soap
{
	public enum SiteCodeType
	{
		/// <summary>
		/// This stub declares fewer SiteCodeType members than the eBay SDK, which also has members
		/// such as Belgium_French and CustomCode. No member here has an explicit number, so each
		/// one's value is its position in this list, counting from 0.
		/// </summary>
		US, Canada, UK, Australia, Austria, Belgium_Dutch, France, Germany, Italy, Netherlands, Spain, Switzerland,
		Taiwan, eBayMotors, HongKong, Singapore, India, China, Ireland, Malaysia, Philippines, Poland, Sweden
	}

	public enum CurrencyCodeType
	{
		INR = 17, CAD = 28, CNY = 34, HKD = 66, AUD = 78, CHF = 89, EUR = 98, PHP = 123, PLN = 124, USD = 125,
		SGD = 137, SEK = 146, TWD = 148, GBP = 161
	}

	public enum CountryCodeType
	{
		AF = 0, AL = 1, DZ = 2, AS = 3, AD = 4, AO = 5, AI = 6, AQ = 7, AG = 8, AR = 9,
		AM = 10, AW = 11, AU = 12, AT = 13, AZ = 14, BS = 15, BH = 16, BD = 17, BB = 18, BY = 19,
		BE = 20, BJ = 22, BM = 23, BT = 24, BO = 25, BA = 26, BW = 27, BV = 28, BR = 29, IO = 30,
		BN = 31, BG = 32, BI = 34, KH = 35, CM = 36, CA = 37, KY = 39, CF = 40, TD = 41, CL = 42,
		CN = 43, CC = 45, CO = 46, KM = 47, CG = 48, CD = 49, CI = 52, HR = 53, CU = 54, CY = 55,
		CZ = 56, DK = 57, DO = 60, TP = 61, EC = 62, EG = 63, SV = 64, GQ = 65, ER = 66, EE = 67,
		FK = 69, FO = 70, FJ = 71, FI = 72, FR = 73, GF = 74, PF = 75, TF = 76, GA = 77, GM = 78,
		GE = 79, DE = 80, GH = 81, GI = 82, GR = 83, GL = 84, GD = 85, GP = 86, GU = 87, GT = 88,
		GN = 89, GW = 90, GY = 91, HT = 92, HM = 93, VA = 94, HN = 95, HK = 96, HU = 97, IS = 98,
		IN = 99, ID = 100, IR = 101, IQ = 102, IE = 103, IL = 104, IT = 105, JM = 106, JP = 107, KZ = 109,
		KE = 110, KI = 111, KP = 112, KR = 113, KW = 114, KG = 115, LA = 116, LV = 117, LB = 118, LS = 119,
		LR = 120, LY = 121, LI = 122, LT = 123, LU = 124, MO = 125, MK = 126, MG = 127, MW = 128, MY = 129,
		MV = 130, ML = 131, MT = 132, MH = 133, MQ = 134, MR = 135, MU = 136, YT = 137, MX = 138, FM = 139,
		MD = 140, MC = 141, MN = 142, MS = 143, MA = 144, MZ = 145, MM = 146, NA = 147, NR = 148, NP = 149,
		NL = 150, AN = 151, NC = 152, NZ = 153, NI = 154, NE = 155, NG = 156, NU = 157, NF = 158, MP = 159,
		NO = 160, OM = 161, PK = 162, PW = 163, PS = 164, PA = 165, PG = 166, PY = 167, PE = 168, PH = 169,
		PN = 170, PL = 171, PT = 172, PR = 173, QA = 174, RE = 175, RO = 176, RU = 177, RW = 178, SH = 179,
		KN = 180, LC = 181, PM = 182, VC = 183, WS = 184, SM = 185, ST = 186, SA = 187, SN = 188, SC = 189,
		SL = 190, SG = 191, SK = 192, SI = 193, SB = 194, SO = 195, ZA = 196, GS = 197, ES = 198, LK = 199,
		SD = 200, SR = 201, SJ = 202, SZ = 203, SE = 204, CH = 205, SY = 206, TW = 207, TJ = 208, TZ = 209,
		TH = 210, TG = 211, TK = 212, TO = 213, TT = 214, TN = 215, TR = 216, TM = 217, TC = 218, TV = 219,
		UG = 220, UA = 221, AE = 222, GB = 223, US = 224, UM = 225, UY = 226, UZ = 227, VU = 228, VE = 229,
		VN = 230, VG = 231, VI = 232, WF = 233, YE = 235, YU = 236, ZM = 237, ZW = 238
	}

	public enum ItemLocationCodeType { ItemAvailableIn = 0, ItemLocatedIn = 1 }

	public enum SearchFlagsCodeType { DisplayPriceCurrencyCode, SearchInDescription, PayPalBuyerPaymentOption }

	public enum DetailLevelCodeType { ReturnAll, ItemReturnAttributes }

	public class SearchFlagsCodeTypeCollection : List<SearchFlagsCodeType> { }
	public class DetailLevelCodeTypeCollection : List<DetailLevelCodeType> { }
	public class ValTypeCollection : List<ValType> { }
	public class SearchResultItemTypeCollection : List<SearchResultItemType> { }
	public class CategoryTypeCollection : List<CategoryType> { }

	public class SearchAttributesTypeCollection : List<SearchAttributesType>
	{
		public SearchAttributesTypeCollection(SearchAttributesType[] items) : base(items) { }
	}

	public class PaginationType
	{
		public int EntriesPerPage;
		public bool EntriesPerPageSpecified;
		public int PageNumber;
		public bool PageNumberSpecified;
	}

	public class ValType
	{
		public int ValueID;
		public bool ValueIDSpecified;
		public string ValueLiteral;
	}

	public class SearchAttributesType
	{
		public int AttributeID;
		public ValTypeCollection ValueList;
	}

	public class SearchRequestType
	{
		public int AttributeSetID;
		public int ProductFinderID;
		public bool ProductFinderIDSpecified;
		public SearchAttributesTypeCollection SearchAttributes;
	}

	public class AmountType
	{
		public CurrencyCodeType currencyID;
		public double Value;
	}

	public class PriceRangeFilterType
	{
		public AmountType MinPrice;
		public AmountType MaxPrice;
	}

	public class SearchLocationFilterType
	{
		public CurrencyCodeType Currency;
		public CountryCodeType CountryCode;
		public bool CountryCodeSpecified;
		public ItemLocationCodeType ItemLocation;
		public bool ItemLocationSpecified;
	}

	public class UserIdFilterType
	{
		public List<string> IncludeSellers = new List<string>();
		public List<string> ExcludeSellers = new List<string>();
	}

	public class ListingDetailsType
	{
		public DateTime StartTime;
		public DateTime EndTime;
		public AmountType ConvertedBuyItNowPrice;
		public string ViewItemURL;
	}

	public class SellingStatusType
	{
		public int BidCount;
		public AmountType CurrentPrice;
		public AmountType ConvertedCurrentPrice;
	}

	public class ItemType
	{
		public string ItemID;
		public string Title;
		public ListingDetailsType ListingDetails;
		public SellingStatusType SellingStatus;
		public AmountType BuyItNowPrice;
	}

	public class SearchResultItemType
	{
		public ItemType Item;
	}

	public class CategoryType
	{
		public string CategoryID;
		public string CategoryName;
	}
}
