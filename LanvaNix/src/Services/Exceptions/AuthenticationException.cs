/*
 * Exception type that only passes its message to Exception.
 */
using System;

namespace LanvaNix.Services.Exceptions;

public class AuthenticationException : Exception {
	public AuthenticationException(string message) : base(message) {

	}
}
