namespace Game.Character.CharacterController
{
    public enum DamageType
    {
        MeleeHit
    }
}
