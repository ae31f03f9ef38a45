/*
 * Signature for a handler that receives the widget that raised it.
 */
namespace CashierCrisis.UserInterface
{
    public delegate void WidgetCallback(UIWidget widget);
}
