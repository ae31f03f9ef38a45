/*
 * A single press action that menu screens call on the selected widget.
 */
namespace CashierCrisis.UserInterface
{
    public interface IButton
    {
        void OnPressed();
    }
}
