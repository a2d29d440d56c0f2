/*
 * Function keys F1 to F12, numbered 0 to 11 as read from saves.
 */
namespace TorchView.Game
{
    public enum FunctionKey
    {
        F1 = 0,
        F2,
        F3,
        F4,
        F5,
        F6,
        F7,
        F8,
        F9,
        F10,
        F11,
        F12,
    }
}
