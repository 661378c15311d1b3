/*
 * Builds the two panel hierarchies in code. Node creates a GameObject with a RectTransform and one
 * component. List moves an inactive template under a list node and stores it in the list's
 * _template field. Row, Pip and Talent assemble templates whose serialized references are wired
 * through Assets.Set. Each panel root gets a _panelElements array whose slots hold the elements
 * the panel code reads by index.
 */
using ElleLia.Core.UI.Data;
using ElleLia.VF.Abilities.Presentation;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace ElleLia.Example
{
    /// <summary>
    /// The panels' prefabs as the engine would load them: GameObjects with the components and named references
    /// that the panel code looks up.
    /// </summary>
    public static class PanelLayout
    {
        /// <summary>
        /// Elements 2 (skill rows), 3 (talents) and 4 ("Details_Controller", "Description").
        /// </summary>
        public static PanelReferences SkillsPanel()
        {
            var t_panel = Node<PanelReferences>("Abilities_Panel", null);
            UiElement t_list = List("Abilities_List", t_panel.transform, Row("Ability_Row", null).transform);
            UiElement t_talents = List("Talents_List", t_panel.transform, Talent().transform);
            var t_details = Node<UiElement>("Details", t_panel.transform);
            // The details reuse the row layout as an ordinary child rather than as a list
            // template, so this row stays active.
            Row("Details_Controller", t_details.transform);
            Node<TextMeshProUGUI>("Description", t_details.transform);
            // Slots 0 and 1 stay null so each element sits at the index that the panel code and
            // Program read: 2 for rows, 3 for talents and 4 for details.
            return Assets.Set(t_panel, "_panelElements", new[] { null, null, t_list, t_talents, t_details });
        }

        /// <summary>
        /// Element 1 with "Label", "Description" and "Group".
        /// </summary>
        public static PanelReferences LevelUpPopup()
        {
            var t_panel = Node<PanelReferences>("Level_Up_Panel", null);
            var t_info = Node<UiElement>("Level_Up_Info", t_panel.transform);
            Node<TextMeshProUGUI>("Label", t_info.transform);
            Node<TextMeshProUGUI>("Description", t_info.transform);
            Node<CanvasGroup>("Group", t_info.transform);
            // Only slot 1 is filled; Program reads its Label, Description and Group references.
            return Assets.Set(t_panel, "_panelElements", new[] { null, t_info });
        }

        private static T Node<T>(string p_name, Transform p_parent) where T : Component
        {
            // The RectTransform is added at creation, so the object has one from the start and the
            // cast in List succeeds. With a null parent the object stays at the scene root until
            // it is reparented.
            var t_object = new GameObject(p_name, typeof(RectTransform));
            t_object.transform.SetParent(p_parent);
            return t_object.AddComponent<T>();
        }

        /// <summary>
        /// A list whose runtime rows are clones of an inactive template kept under it.
        /// </summary>
        private static UiElement List(string p_name, Transform p_parent, Transform p_template)
        {
            var t_list = Node<UiElement>(p_name, p_parent);
            p_template.SetParent(t_list.transform);
            p_template.gameObject.SetActive(false);
            // The cast holds because every template comes from Node; a plain Transform would throw
            // InvalidCastException.
            return Assets.Set(t_list, "_template", (RectTransform)p_template);
        }

        private static AbilityItemButton Row(string p_name, Transform p_parent)
        {
            var t_row = Node<AbilityItemButton>(p_name, p_parent);
            Transform t_at = t_row.transform;
            Assets.Set(t_row, "_abilityIcon", Node<Image>("Icon", t_at));
            Assets.Set(t_row, "_importantMarkIcon", Node<Image>("New_Perk_Mark", t_at));
            Assets.Set(t_row, "_selectedBackground", Node<CanvasGroup>("Selected_Background", t_at));
            Assets.Set(t_row, "_lockedContent", Node<CanvasGroup>("Locked_Content", t_at));
            // The Button is on the row's own object; Program clicks a row by invoking this
            // button's onClick.
            Assets.Set(t_row, "_abilityButton", t_row.gameObject.AddComponent<Button>());
            // Each row carries its own pip list, whose template is a Pip built without a parent
            // and then moved under Level_Pips.
            Assets.Set(t_row, "_talentList", List("Level_Pips", t_at, Pip("Pip", null).transform));
            Assets.Set(t_row, "_abilityExperienceSlider", Node<Slider>("Experience_Slider", t_at));
            Assets.Set(t_row, "_abilityName", Node<TextMeshProUGUI>("Name", t_at));
            return Assets.Set(t_row, "_abilityExperience", Node<TextMeshProUGUI>("Experience", t_at));
        }

        /// <summary>
        /// An icon whose "Selected" highlight starts hidden.
        /// </summary>
        private static AbilityIconController Pip(string p_name, Transform p_parent)
        {
            var t_pip = Node<AbilityIconController>(p_name, p_parent);
            var t_selected = Node<Image>("Selected", t_pip.transform);
            t_selected.gameObject.SetActive(false);
            return Assets.Set(t_pip, "_iconSelected", t_selected);
        }

        private static AbilityTalentItemButton Talent()
        {
            // Built without a parent; SkillsPanel passes it to List, which moves it under
            // Talents_List.
            var t_talent = Node<AbilityTalentItemButton>("Talent", null);
            Transform t_at = t_talent.transform;
            Assets.Set(t_talent, "_iconController", Pip("Icon", t_at));
            Assets.Set(t_talent, "_level", Node<TextMeshProUGUI>("Level", t_at));
            Assets.Set(t_talent, "_description", Node<TextMeshProUGUI>("Description", t_at));
            // The CanvasGroup is on the talent's own object, which is where Program reads its
            // alpha.
            return Assets.Set(t_talent, "_group", t_talent.gameObject.AddComponent<CanvasGroup>());
        }
    }
}
