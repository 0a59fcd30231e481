using System.Collections.Generic;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace Tests015
{
    /// <summary>
    /// The window a setup view model asks: answers every confirmation with the set answer and keeps the questions.
    /// </summary>
    public sealed class AnsweringView : ISetupViewModelView
    {
        /// <summary>Creates the window with its answer.</summary>
        public AnsweringView(bool answer)
        {
            Answer = answer;
        }

        /// <summary>The answer to every confirmation.</summary>
        public bool Answer { get; set; }

        /// <summary>The titles of the confirmations asked.</summary>
        public List<string> Asked { get; } = new List<string>();

        /// <summary>Keeps the title and gives the answer.</summary>
        public bool ShowConfirmationDialog(string title, string message)
        {
            Asked.Add(title);
            return Answer;
        }

        /// <summary>The results the window was closed with.</summary>
        public List<bool> Closed { get; } = new List<bool>();

        /// <summary>Keeps the result.</summary>
        public void CloseWindow(bool result)
        {
            Closed.Add(result);
        }
    }
}
