/*
 * Contract for a stack of setup page models. Push returns the step as its own type T, so callers
 * keep the derived type. Pop and Restart each return a step, and Close is asynchronous.
 */
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Enums;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Shared;

namespace Elmedex.Atmo.Services.Abstract
{
    public interface ISetupFlowService
    {
        T Push<T>(T step)
            where T : SetupPageModel;

        void Remove(SetupPageModel step);

        SetupPageModel Pop();

        SetupPageModel Restart();

        Task Close();
    }
}
