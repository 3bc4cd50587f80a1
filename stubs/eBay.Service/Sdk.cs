// Stand-in for the eBay .NET SDK (eBay.Service, not to be had): the context and credential
// types the program fills, and the SDK's exceptions.
using System;
using eBay.Service.Core.Soap;

namespace eBay.Service.Core.Sdk
{
	public class ApiAccount
	{
		public string Developer;
		public string Application;
		public string Certificate;
	}

	public class ApiCredential
	{
		public ApiAccount ApiAccount = new ApiAccount();
		public string eBayToken;
	}

	public class ApiContext
	{
		public ApiCredential ApiCredential = new ApiCredential();
		public string SoapApiServerUrl;
		public SiteCodeType Site;
	}

	public class SdkException : Exception
	{
		public SdkException(string message) : base(message) { }
	}

	public class ApiException : SdkException
	{
		public ApiException(string message) : base(message) { }
	}
}
