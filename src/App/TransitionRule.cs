using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace App
{
	/// <summary>A lifecycle transition joined with one of the transition ids asked for (VaultQueries.BuildTransitionMap).</summary>
	sealed class TransitionRule<TTransition, TId>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TTransition _transition;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TId _id;
		[DebuggerHidden]
		public TransitionRule(TTransition transition, TId id)
		{
			this._transition = transition;
			this._id = id;
		}
		public TTransition Transition
		{
			get
			{
				return this._transition;
			}
		}
		public TId Id
		{
			get
			{
				return this._id;
			}
		}
		[DebuggerHidden]
		public override bool Equals(object value)
		{
			TransitionRule<TTransition, TId> other = value as TransitionRule<TTransition, TId>;
			return other != null && EqualityComparer<TTransition>.Default.Equals(this._transition, other._transition) && EqualityComparer<TId>.Default.Equals(this._id, other._id);
		}
		[DebuggerHidden]
		public override int GetHashCode()
		{
			return EqualityComparer<TTransition>.Default.GetHashCode(this._transition) * 31 + EqualityComparer<TId>.Default.GetHashCode(this._id);
		}
		[DebuggerHidden]
		public override string ToString()
		{
			return string.Format("{{ Transition = {0}, Id = {1} }}", this._transition, this._id);
		}
	}
}
