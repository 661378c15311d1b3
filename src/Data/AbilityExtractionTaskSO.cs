/*
 * Completes a task whenever the scene's extraction manager reports an extraction of the configured
 * extraction type. The subscription lives on the scene rather than on the player container, so the
 * handler sees every extraction that manager reports.
 */
using ElleLia.VF.Extraction.Data;
using ElleLia.VF.Extraction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Tasks/Ability Extraction Task", fileName = "Ability_Extraction_Task")]
    public class AbilityExtractionTaskSO : AbilityTaskSO
    {
        [SerializeField]
        private ExtractionTypeSO _extractionType;

        private IExtractionSceneManager _extractionManager;

        internal override void Initialize(ElleLia.Core.Architecture.Data.IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);
            _extractionManager = p_playerContainer.Scene.GetElement<IExtractionSceneManager>(true);
            _extractionManager.OnExtraction += ExtractionHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            _extractionManager.OnExtraction -= ExtractionHandler;
        }

        private void ExtractionHandler(IExtractionInteractableManager p_extractionObject)
        {
            // Types are compared by reference against the configured asset, and extractions of
            // other types are ignored.
            if (p_extractionObject.Config.Type != _extractionType)
            {
                return;
            }

            Complete();
        }
    }
}
