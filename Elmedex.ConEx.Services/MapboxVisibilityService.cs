/*
 * A single lazily created instance tracks which of five display states the glance view and the
 * outdoor-air map are in. Callers report UI events through ExecuteCommand. The current state picks
 * a handler that maps the command to a next state and returns the current state for any command it
 * does not handle. VisibilityStateChanged fires after every command, including those that leave
 * the state unchanged, so listeners must read State to see whether anything moved.
 */
using System;

namespace Elmedex.ConEx.Services
{
    public class MapboxVisibilityService
	{
		/// <summary>
		/// Created on the first GetInstance call; the private constructor makes every caller share
		/// this one object.
		/// </summary>
		private static MapboxVisibilityService _instance;
		public static MapboxVisibilityService GetInstance()
		{
			if (_instance == null)
			{
				_instance = new MapboxVisibilityService();
			}
			return _instance;
		}

		public enum States
		{
			ShowGlance, GlanceTransition, ShowOAQ, OAQTransition, ShowOAQExpanded
		}
		public enum Commands
		{
            //Glance view present
			GlanceViewDisplayed,

            //Glance view has finished closing
			GlanceViewHidden,

            //Glance view has finished closing and OAQ expanded
			OutdoorAirOpened,
            
            //OAQ map has finished minimizing or is minimized and selected
			OutdoorAirClosed,

            //OAQ map has been expanded from Glance view
			OutdoorMapExpanded,

            //OAQ map has been minimized from expanded view
			OutdoorMapCollapsed,
		}

		/// <summary>
		/// Starts at ShowGlance, the enum's zero value, because the constructor assigns nothing.
		/// </summary>
		public States State { get; private set; }
		public EventHandler VisibilityStateChanged;

		private MapboxVisibilityService()
		{
		}

		public void ExecuteCommand(Commands command)
		{
			States next;
			// Seeded with the current state, so a state with no matching case stays where it is.
			next = State;
            
			switch (State)
			{
				// Example: in ShowGlance, OutdoorAirOpened is ignored and the state stays
				// ShowGlance; GlanceViewHidden must arrive first to reach GlanceTransition.
				case States.ShowGlance:
					next = ExecuteForGlance(command);
					break;
				case States.GlanceTransition:
					next = ExecuteForGlanceTransition(command);
					break;
				case States.ShowOAQ:
					next = ExecuteForOAQ(command);
					break;
				case States.OAQTransition:
					next = ExecuteForOAQTransition(command);
					break;
				case States.ShowOAQExpanded:
					next = ExecuteForOAQMap(command);
					break;
			}

			State = next;
			VisibilityStateChanged?.Invoke(this, EventArgs.Empty);
		}

		private States ExecuteForGlance(Commands command)
		{
			if (command == Commands.GlanceViewHidden)
			{
                //Outdoor air is open, so we go into transition mode
				return States.GlanceTransition;
			}
			return State;
		}
		private States ExecuteForGlanceTransition(Commands command)
		{
			if (command == Commands.OutdoorAirOpened)
			{
				return States.ShowOAQ;
			}
			else if (command == Commands.GlanceViewDisplayed)
            {
                return States.ShowGlance;
            }
			return State;
		}
		private States ExecuteForOAQ(Commands command)
		{
			if (command == Commands.OutdoorAirClosed)
			{
				return States.OAQTransition;
			}
			return State;
		}
		/// <summary>
		/// This is the only state with three exits: OutdoorMapExpanded leads to ShowOAQExpanded,
		/// OutdoorAirOpened leads back to ShowOAQ, and GlanceViewDisplayed leads to ShowGlance.
		/// </summary>
		private States ExecuteForOAQTransition(Commands command)
		{
			if (command == Commands.OutdoorMapExpanded)
			{
				return States.ShowOAQExpanded;
			}
			else if (command == Commands.OutdoorAirOpened)
			{
				return States.ShowOAQ;
			}
			else if (command == Commands.GlanceViewDisplayed)
			{
				return States.ShowGlance;
			}
			return State;
		}
		private States ExecuteForOAQMap(Commands command)
		{
			if (command == Commands.OutdoorMapCollapsed)
			{
				return States.OAQTransition;
			}
			return State;
		}
	}
}
