/*
 * Abstract base for outcomes: a success flag and message that only subclasses can set.
 */
using System;

namespace XMLObjects.Abstract
{
	public abstract class Result
	{

		#region Properties

		public virtual bool Success { get; protected set; }
		public virtual String Message { get; protected set; }

		#endregion

	}//class end

}//namespace end
