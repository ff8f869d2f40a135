/*
 * Single-method contract that callers resolve from ServiceContainer to run actions.
 */
using System;

namespace Cyritro
{
	public interface IUIRunner
	{
		void Run(Action action);
	}
}
