/*
 * An asset that builds requirement controllers. Each CreateController call makes a new TController
 * and initializes it with the scene, the technologies container and this asset's serialized data.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Technology.Logic;
using UnityEngine;

namespace ElleLia.VF.Technology.Data
{
    public abstract class TechnologyRequirementSchemeSO<TController, TData> : ScriptableObject
        where TController : TechnologyRequirementController<TData>, new()
        where TData : TechnologyRequirementData
    {
        [SerializeField]
        private TData _data;

        public TController CreateController(ISceneContainer p_sceneContainer, TechnologiesContainer p_technologiesContainer)
        {
            var controller = new TController();
            // TData is a class, so every controller created from this asset shares one data
            // object.
            controller.Init(p_sceneContainer, p_technologiesContainer, _data);
            return controller;
        }
    }
}
