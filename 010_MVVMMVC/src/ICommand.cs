/*
 * Command contract with one Execute taking an untyped parameter, run through
 * BaseViewModel.Execute.
 */
using System;

namespace MVVMMVC
{
    public interface ICommand
    {
        void Execute(Object parameter);
    }
}
