// Stand-in for the character-animation package (Tallelio's DevCharacter family): a character knows
// its weapon type and the clip it plays. An attack clip carries the hit event, 0.2 s into the clip,
// which calls AttackDamage on the controller above it. Art is a blank placeholder.
using UnityEngine;

namespace Tallelio
{
    public enum PACKAGE_TYPE { NONE = 0, WEAPON_MELEE = 1, WEAPON_BOW = 2, WEAPON_STAFF = 3 }
}

public class DevCharacter : MonoBehaviour
{
    public Tallelio.PACKAGE_TYPE main_weapon_type = Tallelio.PACKAGE_TYPE.WEAPON_MELEE;
    /// <summary>The clip now playing.</summary>
    public string playing = string.Empty;

    public void PlayAnimation(string _anim, bool _reset)
    {
        playing = _anim;
        if (_anim.Contains("_attack") || _anim == "anim_melee_stab")
            Invoke("Hit", 0.2f);
    }

    void Hit()
    {
        SendMessageUpwards("AttackDamage");
    }
}

public class DevCharacterBT_Player : DevCharacter
{
}

public class DevCharacterBT_Enemy : DevCharacter
{
}
