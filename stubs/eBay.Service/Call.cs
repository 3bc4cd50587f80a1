// Stand-in for the eBay .NET SDK's calls (eBay.Service.Call): no network call is made; each
// answer is computed from the request and the catalog file (eBay.Service.Util.Catalog).
using System;
using System.Collections.Generic;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using eBay.Service.Util;

namespace eBay.Service.Call
{
	public abstract class ApiCall
	{
		public ApiContext ApiContext;
		public string Version;
		public SiteCodeType Site;
		public bool EnableCompression;
		public DetailLevelCodeTypeCollection DetailLevelList;

		protected ApiCall(ApiContext apiContext)
		{
			ApiContext = apiContext;
		}

		/// <summary>The catalog, once the call's token has been checked.</summary>
		protected Catalog Authorize()
		{
			// Only a null or empty token is refused here, and any other string passes. With the
			// real SDK the server checks the token and can reject one that has expired or is
			// wrong.
			if (string.IsNullOrEmpty(ApiContext.ApiCredential.eBayToken))
				throw new ApiException("Auth token is invalid. Validation of the authentication token in API request failed.");
			return Catalog.Load();
		}
	}

	public class GetSearchResultsCall : ApiCall
	{
		public SearchFlagsCodeTypeCollection SearchFlagsList;
		public PaginationType Pagination;
		public SearchRequestType SearchRequest;
		public PriceRangeFilterType PriceRangeFilter;
		public string CategoryID;
		public SearchLocationFilterType SearchLocationFilter;
		public UserIdFilterType UserIdFilter;
		public string LocalSearchPostalCode;

		public GetSearchResultsCall(ApiContext apiContext) : base(apiContext) { }

		public SearchResultItemTypeCollection GetSearchResults(string query)
		{
			Catalog catalog = Authorize();
			SearchResultItemTypeCollection result = new SearchResultItemTypeCollection();
			foreach (CatalogListing l in catalog.Listings)
			{
				// This stub only ever returns the first page, capped at EntriesPerPage. PageNumber
				// is never read, whereas the real call returns the page it names.
				if (Pagination != null && Pagination.EntriesPerPageSpecified && result.Count >= Pagination.EntriesPerPage)
					break;
				if (Matches(l, query))
					result.Add(ToResult(catalog, l));
			}
			return result;
		}

		bool Flag(SearchFlagsCodeType flag)
		{
			return SearchFlagsList != null && SearchFlagsList.Contains(flag);
		}

		bool Matches(CatalogListing l, string query)
		{
			if (l.Site != ApiContext.Site)
				return false;
			string text = Flag(SearchFlagsCodeType.SearchInDescription) ? l.Title + " " + l.Description : l.Title;
			foreach (string word in query.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				if (text.IndexOf(word, StringComparison.OrdinalIgnoreCase) < 0)
					return false;
			if (Flag(SearchFlagsCodeType.PayPalBuyerPaymentOption) && !l.PayPal)
				return false;
			if (PriceRangeFilter != null && !(l.Price >= PriceRangeFilter.MinPrice.Value && l.Price <= PriceRangeFilter.MaxPrice.Value))
				return false;
			if (!string.IsNullOrEmpty(CategoryID) && l.CategoryID != CategoryID)
				return false;
			if (UserIdFilter != null && UserIdFilter.IncludeSellers.Count > 0 && !UserIdFilter.IncludeSellers.Contains(l.Seller))
				return false;
			if (UserIdFilter != null && UserIdFilter.ExcludeSellers.Contains(l.Seller))
				return false;
			if (SearchLocationFilter != null && SearchLocationFilter.Currency != 0 && l.Currency != SearchLocationFilter.Currency)
				return false;
			if (SearchLocationFilter != null && SearchLocationFilter.CountryCodeSpecified && !InCountry(l, SearchLocationFilter.CountryCode.ToString()))
				return false;
			// The postal code must match exactly here. eBay's local search instead picks items
			// within a distance of that code.
			if (!string.IsNullOrEmpty(LocalSearchPostalCode) && l.PostalCode != LocalSearchPostalCode)
				return false;
			return true;
		}

		/// <summary>Located in the country; unless ItemLocatedIn is asked for, shipping there will also do.</summary>
		bool InCountry(CatalogListing l, string code)
		{
			if (l.Country == code)
				return true;
			if (SearchLocationFilter.ItemLocationSpecified && SearchLocationFilter.ItemLocation == ItemLocationCodeType.ItemLocatedIn)
				return false;
			return Array.IndexOf(l.ShipsTo, code) >= 0 || Array.IndexOf(l.ShipsTo, "Worldwide") >= 0;
		}

		static SearchResultItemType ToResult(Catalog catalog, CatalogListing l)
		{
			ItemType item = new ItemType();
			item.ItemID = l.ItemID;
			item.Title = l.Title;
			if (l.Start.HasValue)
			{
				item.ListingDetails = new ListingDetailsType();
				item.ListingDetails.StartTime = l.Start.Value;
				item.ListingDetails.EndTime = l.End.Value;
				item.ListingDetails.ViewItemURL = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + l.ItemID;
			}
			if (l.Price.HasValue)
			{
				item.SellingStatus = new SellingStatusType();
				item.SellingStatus.BidCount = l.Bids;
				item.SellingStatus.CurrentPrice = new AmountType();
				item.SellingStatus.CurrentPrice.currencyID = l.Currency;
				item.SellingStatus.CurrentPrice.Value = l.Price.Value;
				item.SellingStatus.ConvertedCurrentPrice = catalog.ToUsd(l.Currency, l.Price.Value);
			}
			if (l.BuyItNow.HasValue)
			{
				item.BuyItNowPrice = new AmountType();
				item.BuyItNowPrice.currencyID = l.Currency;
				item.BuyItNowPrice.Value = l.BuyItNow.Value;
				if (item.ListingDetails != null)
					item.ListingDetails.ConvertedBuyItNowPrice = catalog.ToUsd(l.Currency, l.BuyItNow.Value);
			}
			SearchResultItemType r = new SearchResultItemType();
			r.Item = item;
			return r;
		}
	}

	public class GetCategoriesCall : ApiCall
	{
		public GetCategoriesCall(ApiContext apiContext) : base(apiContext) { }

		public CategoryTypeCollection GetCategories()
		{
			return Authorize().Categories;
		}
	}
}
