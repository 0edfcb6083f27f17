/*
 * Context whose Cohort returns a fixed per-subclass name until a value is assigned, and from then
 * on returns whatever the base class holds.
 */
using Elmedex.ConEx.Domain;

namespace Elmedex.Atmo.Domain
{
	public abstract class AtmoContext : BaseContext
	{
		/// <summary>
		/// Starts true on every instance, so a new context reports DefaultCohort with no setup.
		/// </summary>
		bool _isDefaultCohort = true;

		public class Default : AtmoContext
		{
			public override string DefaultCohort
			{
				get
				{
					return "default";
				}
			}
		}

		public class Alpha : AtmoContext
		{
			public override string DefaultCohort
			{
				get
				{
					return "alpha";
				}
			}
		}

		public class Beta : AtmoContext
		{
			public override string DefaultCohort
			{
				get
				{
					return "beta";
				}
			}
		}

		public abstract string DefaultCohort { get; }

		public override string Cohort
		{
			get
			{
				if (_isDefaultCohort)
				{
					return DefaultCohort;
				}
				else
				{
					return base.Cohort;
				}
			}

			set
			{
				base.Cohort = value;
				// The flag clears on any assignment, null included, and nothing sets it back, so
				// DefaultCohort is not used again for this instance.
				_isDefaultCohort = false;
			}
		}
	}
}
