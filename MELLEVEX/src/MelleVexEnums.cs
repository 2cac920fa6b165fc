using ObjCRuntime;

namespace MELLEVEX {
	// The SDK's NSInteger enums, which the bound classes and protocols pass as native integers
	// (cast through long). Members are named after the selectors and types that use them.

	// The modules a config, a logger or an event-bus target names (setPushWithConfig:, setCdpWithConfig:).
	[Native]
	public enum MelleVexModuleName : long {
		Push = 0,
		Cdp = 1,
	}

	// -(void)debugWithCategory: ... the area a log line belongs to.
	[Native]
	public enum MelleVexLoggerCategory : long {
		Default = 0,
	}

	// -(enum MelleVexLogLevel)getLogLevel; one level per logger selector (debug, warning, error, fault).
	[Native]
	public enum MelleVexLogLevel : long {
		Debug = 0,
		Warning = 1,
		Error = 2,
		Fault = 3,
	}

	// @property (readonly, nonatomic) enum MelleVexEventCategory category; the event classes bound here.
	[Native]
	public enum MelleVexEventCategory : long {
		Engagement = 0,
		Identity = 1,
		System = 2,
	}

	// -(MelleVexConsent)getConsent / -(void)setConsentWithConsent:
	[Native]
	public enum MelleVexConsent : long {
		OptIn = 0,
		OptOut = 1,
	}

	// -(MelleVexModuleStatus)getStatus
	[Native]
	public enum MelleVexModuleStatus : long {
		Operational = 0,
		Inactive = 1,
	}

	// The result a module's onCompletion block receives (Trampolines.SDActionArity1V4).
	[Native]
	public enum MelleVexOperationResult : long {
		Success = 0,
		Error = 1,
	}

	// +(void)publishWithProducer:(MelleVexMessageProducer)producer event:
	[Native]
	public enum MelleVexMessageProducer : long {
		Push = 0,
		Cdp = 1,
	}
}
