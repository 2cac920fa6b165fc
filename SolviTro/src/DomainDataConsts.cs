/*
 * Defines the two fixed consent mode strings, opt-out and opt-in.
 */
namespace SolviTro
{
    public class DomainDataConsts
    {
        public const string OptOut = "opt-out";
        public const string OptIn = "opt-in";

    }
}
