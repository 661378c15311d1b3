/*
 * Builds ScriptableObject assets and plain objects for the example with the values their
 * serialized fields would hold. Create makes an instance and passes each (name, value) pair to
 * Set, which writes the field by reflection. Config, Skill, Item and Perk add game-specific
 * defaults on top of Create, then assign public members such as name and ElementID directly. Set
 * returns its target, so calls can be nested.
 */
using System;
using System.Reflection;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Save.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Items.Data;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.Example
{
    /// <summary>
    /// Creates assets as the engine's loader does: a new instance whose serialized fields are set by reflection.
    /// </summary>
    public static class Assets
    {
        /// <summary>
        /// Pairs are applied in order, so a name given twice keeps the later value; an unknown name
        /// stops creation with the exception from Set.
        /// </summary>
        public static T Create<T>(params (string Field, object Value)[] p_fields) where T : ScriptableObject
        {
            T t_asset = ScriptableObject.CreateInstance<T>();
            foreach ((string t_field, object t_value) in p_fields)
            {
                Set(t_asset, t_field, t_value);
            }

            return t_asset;
        }

        /// <summary>
        /// Sets a serialized field, private or inherited; `[field: SerializeField]` properties are set by their name.
        /// </summary>
        public static T Set<T>(T p_target, string p_field, object p_value)
        {
            // DeclaredOnly limits each lookup to one type, so the loop climbs from the runtime
            // type through every base type, since a base class's private field is not found from
            // the derived type.
            for (Type t_type = p_target.GetType(); t_type != null; t_type = t_type.BaseType)
            {
                const BindingFlags FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                // A plain field wins over a backing field of the same name, and a derived type's
                // field wins over a base type's.
                FieldInfo t_info = t_type.GetField(p_field, FLAGS) ?? t_type.GetField($"<{p_field}>k__BackingField", FLAGS);
                if (t_info != null)
                {
                    t_info.SetValue(p_target, p_value);
                    return p_target;
                }
            }

            // Reached when no type in the chain has either field, for example a misspelled name.
            throw new MissingFieldException(p_target.GetType().Name, p_field);
        }

        /// <summary>
        /// The scene config: six curve keys, so skills cap at level 5 as the skills panel's five pips expect.
        /// </summary>
        public static AbilitiesSceneConfigSO Config(int p_startLevel = 1)
        {
            // The curve's keys run from time 0 to 5; the key at time 3, for example, holds 450.
            // The save reference and the effect definition are fresh assets with no fields set.
            return Create<AbilitiesSceneConfigSO>(
                ("_startLevel", p_startLevel),
                ("_experiencePerLevel", new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 100), new Keyframe(2, 250),
                    new Keyframe(3, 450), new Keyframe(4, 700), new Keyframe(5, 1000))),
                ("_fadeInValue", 0.5f),
                ("_fadeOutValue", 0.5f),
                ("_visibilityTime", 2f),
                ("_levelUpText", new LocalizedString("Level up!")),
                ("_levelText", new LocalizedString("Level {0}")),
                ("_levelUpEvent", new AK.Wwise.Event("Play_Level_Up")),
                ("_saveReference", Create<SaveContainerElementRefSO>()),
                ("_abilityExpEffectDef", Create<AbilityExpEffectDefinitionSO>()));
        }

        public static AbilitySchemeSO Skill(string p_name, uint p_id, AbilityTaskSO[] p_tasks, params (int Level, AbilityPerkSO Perk)[] p_perks)
        {
            var t_perks = new AbilityLevelPerk[p_perks.Length];
            for (int i = 0; i < p_perks.Length; i++)
            {
                // Each tuple becomes a new AbilityLevelPerk: the inner Set writes _level and
                // returns the object, and the outer Set writes _perk on it.
                t_perks[i] = Set(Set(new AbilityLevelPerk(), "_level", p_perks[i].Level), "_perk", p_perks[i].Perk);
            }

            // Name, description and icon all come from p_name: "Carpentry" gives "Carpentry: skill
            // of the settlement." and a sprite named "Carpentry_Icon".
            AbilitySchemeSO t_skill = Create<AbilitySchemeSO>(
                ("_name", new LocalizedString(p_name)),
                ("_description", new LocalizedString($"{p_name}: skill of the settlement.")),
                ("_icon", new Sprite { name = p_name + "_Icon" }),
                ("_tasks", p_tasks),
                ("_perks", t_perks));
            t_skill.name = p_name;
            t_skill.ElementID = new UintID(p_id);
            return t_skill;
        }

        public static ItemSchemeSO Item(float p_value, uint p_id = 1)
        {
            ItemSchemeSO t_item = Create<ItemSchemeSO>(("_value", p_value));
            t_item.ElementID = new UintID(p_id);
            return t_item;
        }

        public static AbilityPerkSO Perk<T>(string p_description, params (string Field, object Value)[] p_fields) where T : AbilityPerkSO
        {
            // The perk is built as its concrete type T with that type's own fields, then gets its
            // description and is returned as the base perk type.
            T t_perk = Create<T>(p_fields);
            return Set(t_perk, "_description", new LocalizedString(p_description));
        }
    }
}
