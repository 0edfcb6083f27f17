/*
 * Base view model. SetState casts itself to T with as, so when the instance is not a T the action
 * receives null.
 */
using System;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.ConEx.Domain.ViewModels
{
    public abstract class BaseViewModel : Attachable, IViewModel
    {

        #region IViewModel Members

        public void SetState<T>(Action<T> action) where T : class, IViewModel => action(this as T);

        #endregion

        protected BaseViewModel()
        {
        }
    }
}
