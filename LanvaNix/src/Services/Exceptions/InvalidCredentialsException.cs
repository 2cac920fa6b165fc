/*
 * Exception type that only passes its message to Exception.
 */
using System;

namespace LanvaNix.Services.Exceptions;

public class InvalidCredentialsException : Exception {
	public InvalidCredentialsException(string message) : base(message) {

	}
}
