// Replacement for MvvmMobile.Core's relay commands, written for this project.
using System;
using System.Threading.Tasks;

namespace MvvmMobile.Core.Common
{
    public class RelayCommand
    {
        private readonly Action _execute;

        public RelayCommand(Action execute) => _execute = execute;

        public void Execute() => _execute?.Invoke();
    }

    public class RelayCommand<T>
    {
        private readonly Action<T> _execute;

        public RelayCommand(Action<T> execute) => _execute = execute;

        public void Execute(T parameter) => _execute?.Invoke(parameter);
    }

    public class RelayCommandAsync
    {
        private readonly Func<Task> _execute;

        public RelayCommandAsync(Func<Task> execute) => _execute = execute;

        /// <summary>Returns the work so callers (views and tests) can await it.</summary>
        public Task Execute() => _execute?.Invoke() ?? Task.CompletedTask;
    }

    public class RelayCommandAsync<T>
    {
        private readonly Func<T, Task> _execute;

        public RelayCommandAsync(Func<T, Task> execute) => _execute = execute;

        public Task Execute(T parameter) => _execute?.Invoke(parameter) ?? Task.CompletedTask;
    }
}
