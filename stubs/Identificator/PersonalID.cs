// Stand-in for the maker's licence library Identificator (not to be had): it gives this
// machine's ID and always refuses a key, so the program stays unregistered.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Identificator
{
	public class PersonalID
	{
		/// <summary>The key the user typed in; it is never accepted.</summary>
		public string Key = "";

		/// <summary>This machine's ID: a hash of its name and user.</summary>
		public string ID
		{
			get
			{
				byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return BitConverter.ToString(hash, 0, 8).Replace("-", "");
			}
		}

		public bool CompareIdAndKey()
		{
			return false;
		}
	}
}
