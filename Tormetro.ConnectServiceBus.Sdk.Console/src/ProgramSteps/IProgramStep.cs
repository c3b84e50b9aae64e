/*
 * One stage of the console run; it reads and updates the shared ProgramState.
 */
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public interface IProgramStep
    {
        Task Process(ProgramState state);
    }
}
