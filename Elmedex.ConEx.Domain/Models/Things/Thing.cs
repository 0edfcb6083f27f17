/*
 * Base entity for things, with a Guid Id and an overridable Name. Both setters go through
 * SetProperty from Attachable, and the class implements IEntity for persistence.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Domain.Models.Durables;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Things
{
	public class Thing : Attachable, IEntity
	{
		Guid _id;
		public Guid Id
		{
			get => _id;
			set => SetProperty (ref _id, value);
		}

		string _name;
		public virtual string Name
		{
			get => _name;
			set => SetProperty (ref _name, value);
		}
	}
}
