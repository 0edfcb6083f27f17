/*
 * Attachable view model whose SetState applies an action typed to a view-model class.
 */
using Elmedex.ConEx.Domain.Models;
using System;

namespace Elmedex.ConEx.Domain.ViewModels
{
    public interface IViewModel : IAttachable
    {
        void SetState<T>(Action<T> action) where T : class, IViewModel;
    }
}
