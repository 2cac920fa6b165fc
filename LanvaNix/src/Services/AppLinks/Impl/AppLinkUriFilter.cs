/*
 * Accepts only the schemes in AppLinkConfig.Schemes. A supported scheme is allowed every host in
 * AppLinkConfig.Authorities, and any other scheme gets an empty set. Each call builds new sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.AppLinks.Util;

namespace LanvaNix.Services.AppLinks.Impl
{
	public class AppLinkUriFilter : IUriLinkFilter
	{
    public ISet<string> GetSupportedAuthorities(string scheme)
    {
      return GetSupportedSchemes().Contains(scheme) ? new HashSet<string>(AppLinkConfig.Authorities) : new HashSet<string>();
    }

    public ISet<string> GetSupportedSchemes()
    {
      return new HashSet<string>(AppLinkConfig.Schemes);
    }
  }
}
