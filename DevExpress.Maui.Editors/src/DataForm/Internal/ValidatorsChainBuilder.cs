/*
 * Assembles property validators into a chain that runs in the order they were added.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System.Collections.Generic;

    internal class ValidatorsChainBuilder {
        readonly Stack<DataFormPropertyValidator> validators = new Stack<DataFormPropertyValidator>();

        ValidatorsChainBuilder(DataFormPropertyValidator startValidator) {
            validators.Push(startValidator);
        }

        public static ValidatorsChainBuilder StartWith<TValidator>() where TValidator : DataFormPropertyValidator, new() {
            return new ValidatorsChainBuilder(new TValidator());
        }

        public ValidatorsChainBuilder ContinueWith<TValidator>() where TValidator : DataFormPropertyValidator, new() {
            validators.Push(new TValidator());
            return this;
        }

        /// <summary>
        /// Pops in reverse order and links each validator to the one popped before it. StartWith A,
        /// ContinueWith B, C pops C (no successor), then B (to C), then A (to B), and returns A.
        /// The stack is left empty, so a second Build returns null.
        /// </summary>
        public DataFormPropertyValidator Build() {
            DataFormPropertyValidator next = null;
            while(validators.Count > 0) {
                var current = validators.Pop();
                current.SetSuccessor(next);
                next = current;
            }
            return next;
        }
    }
}
