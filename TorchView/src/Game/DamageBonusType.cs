/*
 * Lists damage bonus kinds stored as uint; no member takes the value 1.
 */
namespace TorchView.Game {
    public enum DamageBonusType : uint {
        Physical = 0,
        Fire = 2,
        Ice = 3,
        Electric = 4,
        Poison = 5,
    }
}
