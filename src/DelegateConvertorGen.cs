/*
 * Registers, with an ILRuntime AppDomain's DelegateManager, what interpreted code needs to pass
 * its methods as host-side delegate types. Each RegisterDelegateConvertor call maps one CLR
 * delegate type to a factory that takes the interpreter's Action or Func adapter (act) and wraps
 * it in a new delegate of that type. The wrapper forwards every argument and any return value
 * unchanged. The three Register*Delegate calls near the top instead make specific Action/Func
 * signatures available to interpreted code. Reg keeps no state of its own and only fills the
 * DelegateManager, so it has to run before interpreted code converts any of these delegate types.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime;
using UnityEngine;
using System.Threading.Tasks;
using AccurateRP;
using GameFramework;
using UCAS;
using UMA.PoseTools;

/// <summary>
/// Holds only the static Reg method and is never instantiated for its work.
/// </summary>
public class DelegateConvertorGen
{
    /// <summary>
    /// Every registration is keyed by delegate type on the given appdomain, so these conversions
    /// apply only to code running in that appdomain.
    /// </summary>
    public static void Reg(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
    {
        // act is the interpreter's parameterless Action adapter; the ThreadStart built here calls
        // it, so a thread started with this ThreadStart runs the interpreted method on that
        // thread.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Threading.ThreadStart>((act) =>
        {
            // The cast to Action sits inside the lambda, so an adapter of another type fails with
            // InvalidCastException when the ThreadStart is invoked, not when the convertor runs;
            // the same holds for every convertor below.
            return new System.Threading.ThreadStart(() =>
            {
                ((Action)act)();

            });
        });

        // A Func registration lists parameter types first and the return type last, so this makes
        // a Func taking an int and returning a string creatable from interpreted methods.
        appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.String>();
        // Action with a string and an object array, for interpreted void methods of that exact
        // signature.
        appdomain.DelegateManager.RegisterMethodDelegate<System.String, System.Object[]>();
        // Parameterless Func returning a Task, so interpreted methods returning a Task can be
        // handed to host code expecting that Func.
        appdomain.DelegateManager.RegisterFunctionDelegate<System.Threading.Tasks.Task>();
        // The single object state is forwarded as-is, so the interpreted method gets whatever
        // state was supplied with the callback, null included.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Threading.WaitCallback>((act) =>
        {
            return new System.Threading.WaitCallback((state) =>
            {
                ((Action<System.Object>)act)(state);

            });
        });

        // The Action's type argument must match the handler's parameter type exactly, since the
        // cast targets that closed generic Action.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleInfo.OnUnloadedHandler>((act) =>
        {
            return new GameFramework.AssetBundleInfo.OnUnloadedHandler((abi) =>
            {
                ((Action<GameFramework.AssetBundleInfo>)act)(abi);

            });
        });

        // Same shape as the unload handler: one AssetBundleInfo argument passed straight through.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleManager.LoadAssetCompleteHandler>((act) =>
        {
            return new GameFramework.AssetBundleManager.LoadAssetCompleteHandler((info) =>
            {
                ((Action<GameFramework.AssetBundleInfo>)act)(info);

            });
        });

        // Here the single argument is an AssetBundleLoader, so the adapter must be an Action of
        // AssetBundleLoader.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleManager.LoaderCompleteHandler>((act) =>
        {
            return new GameFramework.AssetBundleManager.LoaderCompleteHandler((info) =>
            {
                ((Action<GameFramework.AssetBundleLoader>)act)(info);

            });
        });

        // The progress value is forwarded unchanged on every progress notification the handler
        // receives.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleManager.LoadProgressHandler>((act) =>
        {
            return new GameFramework.AssetBundleManager.LoadProgressHandler((progress) =>
            {
                ((Action<GameFramework.AssetBundleLoadProgress>)act)(progress);

            });
        });

        // Parameterless callback: the wrapper simply invokes the interpreted Action.
        appdomain.DelegateManager.RegisterDelegateConvertor<EventDelegate.Callback>((act) =>
        {
            return new EventDelegate.Callback(() =>
            {
                ((Action)act)();

            });
        });

        // Lets interpreted objects be sorted with a Comparison, such as by List.Sort; the matching
        // Func adapter is registered in FunctionDelegateGen.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>>((act) =>
        {
            return new System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>((x, y) =>
            {
                // The int result keeps Comparison's sign rule: negative when x sorts before y,
                // zero when equal, positive when after.
                return ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>)act)(x, y);
            });
        });

        // The GameObject the event reports is passed through to the interpreted method.
        appdomain.DelegateManager.RegisterDelegateConvertor<UICamera.VoidDelegate>((act) =>
        {
            return new UICamera.VoidDelegate((go) =>
            {
                ((Action<UnityEngine.GameObject>)act)(go);

            });
        });

        // The non-generic GfxMyEventHandler takes no arguments, so a plain Action adapter is
        // enough.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler>((act) =>
        {
            return new GfxMyEventHandler(() =>
            {
                ((Action)act)();

            });
        });

        // Each closed form of GfxMyEventHandler is a distinct delegate type, so every combination
        // of type arguments interpreted code uses needs its own entry like this one.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, System.String, UnityEngine.Camera>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, System.String, UnityEngine.Camera>((arg1, arg2, arg3) =>
            {
                ((Action<UnityEngine.GameObject, System.String, UnityEngine.Camera>)act)(arg1, arg2, arg3);

            });
        });

        // The List of strings is a reference, so the interpreted method sees the same list
        // instance the caller passed.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, System.Collections.Generic.List<System.String>, WellFired.USGameSetMainPlayer>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, System.Collections.Generic.List<System.String>, WellFired.USGameSetMainPlayer>((arg1, arg2, arg3) =>
            {
                ((Action<UnityEngine.GameObject, System.Collections.Generic.List<System.String>, WellFired.USGameSetMainPlayer>)act)(arg1, arg2, arg3);

            });
        });

        // One-argument form carrying a USGameSetWing.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<WellFired.USGameSetWing>>((act) =>
        {
            return new GfxMyEventHandler<WellFired.USGameSetWing>((arg) =>
            {
                ((Action<WellFired.USGameSetWing>)act)(arg);

            });
        });

        // The int arrives by value; changes in interpreted code do not reach the caller.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Int32>>((act) =>
        {
            return new GfxMyEventHandler<System.Int32>((arg) =>
            {
                ((Action<System.Int32>)act)(arg);

            });
        });

        // Three arguments of mixed types, forwarded in declaration order.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Int32, System.Single, WellFired.USUIShowDialog>>((act) =>
        {
            return new GfxMyEventHandler<System.Int32, System.Single, WellFired.USUIShowDialog>((arg1, arg2, arg3) =>
            {
                ((Action<System.Int32, System.Single, WellFired.USUIShowDialog>)act)(arg1, arg2, arg3);

            });
        });

        // Two int arguments, forwarded in order.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Int32, System.Int32>>((act) =>
        {
            return new GfxMyEventHandler<System.Int32, System.Int32>((arg1, arg2) =>
            {
                ((Action<System.Int32, System.Int32>)act)(arg1, arg2);

            });
        });

        // Two GameObject arguments, forwarded in order.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, UnityEngine.GameObject>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, UnityEngine.GameObject>((arg1, arg2) =>
            {
                ((Action<UnityEngine.GameObject, UnityEngine.GameObject>)act)(arg1, arg2);

            });
        });

        // One bool argument.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Boolean>>((act) =>
        {
            return new GfxMyEventHandler<System.Boolean>((arg) =>
            {
                ((Action<System.Boolean>)act)(arg);

            });
        });

        // One string argument, null passed through as null.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.String>>((act) =>
        {
            return new GfxMyEventHandler<System.String>((arg) =>
            {
                ((Action<System.String>)act)(arg);

            });
        });

        // Vector3 is a struct, so the interpreted method receives a copy.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.Vector3>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.Vector3>((arg) =>
            {
                ((Action<UnityEngine.Vector3>)act)(arg);

            });
        });

        // The GameObject list is passed by reference, so the interpreted method works on the
        // caller's list.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Collections.Generic.List<UnityEngine.GameObject>>>((act) =>
        {
            return new GfxMyEventHandler<System.Collections.Generic.List<UnityEngine.GameObject>>((arg) =>
            {
                ((Action<System.Collections.Generic.List<UnityEngine.GameObject>>)act)(arg);

            });
        });

        // Arrays are reference types, so the ModifyDataGroup array the interpreted method gets is
        // the caller's own array.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, ModifyDataGroup[], UnityEngine.GameObject>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, ModifyDataGroup[], UnityEngine.GameObject>((arg1, arg2, arg3) =>
            {
                ((Action<UnityEngine.GameObject, ModifyDataGroup[], UnityEngine.GameObject>)act)(arg1, arg2, arg3);

            });
        });

        // Same GameObject-forwarding shape as the UICamera and UIEventListener void delegates.
        appdomain.DelegateManager.RegisterDelegateConvertor<EventDelegate.CallbackWithGO>((act) =>
        {
            return new EventDelegate.CallbackWithGO((go) =>
            {
                ((Action<UnityEngine.GameObject>)act)(go);

            });
        });

        // The three extra parameters are untyped objects, so value types arrive boxed and the
        // interpreted method has to cast them back.
        appdomain.DelegateManager.RegisterDelegateConvertor<PrefabLoadTask.OnPrefabLoadDelegate>((act) =>
        {
            return new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param1, param2, param3) =>
            {
                ((Action<UnityEngine.GameObject, System.Object, System.Object, System.Object>)act)(instGo, param1, param2, param3);

            });
        });

        // Lets interpreted objects be filtered with a Predicate, such as List.Find; the
        // bool-returning Func adapter is registered in FunctionDelegateGen.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Predicate<ILRuntime.Runtime.Intepreter.ILTypeInstance>>((act) =>
        {
            return new System.Predicate<ILRuntime.Runtime.Intepreter.ILTypeInstance>((obj) =>
            {
                // true means the object matches, and the result is returned unchanged.
                return ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>)act)(obj);
            });
        });

        // The GameObject that raised the event is forwarded.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIEventListener.VoidDelegate>((act) =>
        {
            return new UIEventListener.VoidDelegate((go) =>
            {
                ((Action<UnityEngine.GameObject>)act)(go);

            });
        });

        // Forwards the EffectLoadTask itself, so the interpreted method can read the finished
        // task's state.
        appdomain.DelegateManager.RegisterDelegateConvertor<EffectLoadTask.OnEffectLoad>((act) =>
        {
            return new EffectLoadTask.OnEffectLoad((vTask) =>
            {
                ((Action<EffectLoadTask>)act)(vTask);

            });
        });

        // Sound clip and its parameters, forwarded as a pair.
        appdomain.DelegateManager.RegisterDelegateConvertor<SoundLoadtask.GetSoundClipDelegate>((act) =>
        {
            return new SoundLoadtask.GetSoundClipDelegate((soundClip, param) =>
            {
                ((Action<SoundClip, SoundClipParam>)act)(soundClip, param);

            });
        });

        // The success flag comes first and the caller's argument array second, matching the
        // Action's type order.
        appdomain.DelegateManager.RegisterDelegateConvertor<UILoadTask.OnOpenUIDelegate>((act) =>
        {
            return new UILoadTask.OnOpenUIDelegate((bSuccess, param) =>
            {
                ((Action<System.Boolean, System.Object[]>)act)(bSuccess, param);

            });
        });

        // The gesture is typed as object, so interpreted code must cast it to use it.
        appdomain.DelegateManager.RegisterDelegateConvertor<RecognizerCallBack.GestureDelegate>((act) =>
        {
            return new RecognizerCallBack.GestureDelegate((gesture) =>
            {
                ((Action<System.Object>)act)(gesture);

            });
        });

        // Five arguments: model name, loaded GameObject and three untyped parameters, forwarded in
        // that order.
        appdomain.DelegateManager.RegisterDelegateConvertor<CharModelLoadTask.LoadSingleFinish>((act) =>
        {
            return new CharModelLoadTask.LoadSingleFinish((modelName, resObj, param1, param2, param3) =>
            {
                ((Action<System.String, UnityEngine.GameObject, System.Object, System.Object, System.Object>)act)(modelName, resObj, param1, param2, param3);

            });
        });

        // Loaded texture plus three untyped parameters; value types among them arrive boxed.
        appdomain.DelegateManager.RegisterDelegateConvertor<TextureNotUITextureLoadTask.OnTextureLoadDelegate>((act) =>
        {
            return new TextureNotUITextureLoadTask.OnTextureLoadDelegate((tex, param1, param2, param3) =>
            {
                ((Action<UnityEngine.Texture, System.Object, System.Object, System.Object>)act)(tex, param1, param2, param3);

            });
        });

        // Five arguments of mixed types; the Action's type order must match exactly or invoking
        // the wrapper throws.
        appdomain.DelegateManager.RegisterDelegateConvertor<AnimationLoadTask.OnAnimationLoad>((act) =>
        {
            return new AnimationLoadTask.OnAnimationLoad((animaName, clip, nId, bFirstTime, path) =>
            {
                ((Action<System.String, UnityEngine.AnimationClip, System.Int32, System.Boolean, System.String>)act)(animaName, clip, nId, bFirstTime, path);

            });
        });

        // Only the scene name is passed back.
        appdomain.DelegateManager.RegisterDelegateConvertor<SceneLoadTask.OnSceneLoad>((act) =>
        {
            return new SceneLoadTask.OnSceneLoad((sceneName) =>
            {
                ((Action<System.String>)act)(sceneName);

            });
        });

        // Loaded GameObject plus one untyped parameter.
        appdomain.DelegateManager.RegisterDelegateConvertor<UILoadTask.OnLoadUIItemDelegate>((act) =>
        {
            return new UILoadTask.OnLoadUIItemDelegate((resItem, param1) =>
            {
                ((Action<UnityEngine.GameObject, System.Object>)act)(resItem, param1);

            });
        });

        // Parameterless drag notification.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIScrollView.OnDragNotification>((act) =>
        {
            return new UIScrollView.OnDragNotification(() =>
            {
                ((Action)act)();

            });
        });

        // A float and a bool, forwarded in order.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Single, System.Boolean>>((act) =>
        {
            return new GfxMyEventHandler<System.Single, System.Boolean>((arg1, arg2) =>
            {
                ((Action<System.Single, System.Boolean>)act)(arg1, arg2);

            });
        });

        // Forwards the GameObject and the bool state together.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIEventListener.BoolDelegate>((act) =>
        {
            return new UIEventListener.BoolDelegate((go, state) =>
            {
                ((Action<UnityEngine.GameObject, System.Boolean>)act)(go, state);

            });
        });

        // The callback's single argument is an object, forwarded as-is.
        appdomain.DelegateManager.RegisterDelegateConvertor<UITweener.TweenCallback>((act) =>
        {
            return new UITweener.TweenCallback((obj) =>
            {
                ((Action<System.Object>)act)(obj);

            });
        });

        // Vector2 is a struct, so delta reaches the interpreted method as a copy.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIEventListener.VectorDelegate>((act) =>
        {
            return new UIEventListener.VectorDelegate((go, delta) =>
            {
                ((Action<UnityEngine.GameObject, UnityEngine.Vector2>)act)(go, delta);

            });
        });

        // Single GameObject form of GfxMyEventHandler.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject>((arg) =>
            {
                ((Action<UnityEngine.GameObject>)act)(arg);

            });
        });

        // Lets int lists be sorted by interpreted code: for x = 3 and y = 5, a result of -2
        // reaches the sorter as -2 and places 3 first.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Int32>>((act) =>
        {
            return new System.Comparison<System.Int32>((x, y) =>
            {
                return ((Func<System.Int32, System.Int32, System.Int32>)act)(x, y);
            });
        });

        // The bool from the interpreted Func decides whether the int matches.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Predicate<System.Int32>>((act) =>
        {
            return new System.Predicate<System.Int32>((obj) =>
            {
                return ((Func<System.Int32, System.Boolean>)act)(obj);
            });
        });

        // Forwards the UIPanel whose clipping moved.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIPanel.OnClippingMoved>((act) =>
        {
            return new UIPanel.OnClippingMoved((panel) =>
            {
                ((Action<UIPanel>)act)(panel);

            });
        });

        // Parameterless finish callback.
        appdomain.DelegateManager.RegisterDelegateConvertor<SpringPanel.OnFinished>((act) =>
        {
            return new SpringPanel.OnFinished(() =>
            {
                ((Action)act)();

            });
        });

        // UnityAction is the listener type for parameterless UnityEvents, so this lets interpreted
        // methods be added as such listeners.
        appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction>((act) =>
        {
            return new UnityEngine.Events.UnityAction(() =>
            {
                ((Action)act)();

            });
        });

        // GameObject to render and its index, forwarded in order.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIWrapContentHelper.UIWrapContentRenderDelegate>((act) =>
        {
            return new UIWrapContentHelper.UIWrapContentRenderDelegate((obj, index) =>
            {
                ((Action<UnityEngine.GameObject, System.Int32>)act)(obj, index);

            });
        });

        // Forwards the child that was centered.
        appdomain.DelegateManager.RegisterDelegateConvertor<UICenterOnChild.OnCenterCallback>((act) =>
        {
            return new UICenterOnChild.OnCenterCallback((centeredObject) =>
            {
                ((Action<UnityEngine.GameObject>)act)(centeredObject);

            });
        });

        // Effect GameObject plus one untyped parameter.
        appdomain.DelegateManager.RegisterDelegateConvertor<EffectLoadTask.PlayEffectDelegate>((act) =>
        {
            return new EffectLoadTask.PlayEffectDelegate((effectObj, param) =>
            {
                ((Action<UnityEngine.GameObject, System.Object>)act)(effectObj, param);

            });
        });

        // Lets GameObject lists be sorted by interpreted code; the matching Func adapter is
        // registered in FunctionDelegateGen.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<UnityEngine.GameObject>>((act) =>
        {
            return new System.Comparison<UnityEngine.GameObject>((x, y) =>
            {
                return ((Func<UnityEngine.GameObject, UnityEngine.GameObject, System.Int32>)act)(x, y);
            });
        });

        // Parameterless and returns bool, so the adapter is a Func of bool and its result is
        // returned unchanged.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIPageControl.CanShowRedPoint>((act) =>
        {
            return new UIPageControl.CanShowRedPoint(() =>
            {
                return ((Func<System.Boolean>)act)();
            });
        });

        // Same shape as the GameObject comparison, for Transforms.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<UnityEngine.Transform>>((act) =>
        {
            return new System.Comparison<UnityEngine.Transform>((x, y) =>
            {
                return ((Func<UnityEngine.Transform, UnityEngine.Transform, System.Int32>)act)(x, y);
            });
        });

        // Each closed form of UIDragScrollView.Callback takes a value of its type argument and
        // returns bool; this is the bool-taking form.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIDragScrollView.Callback<System.Boolean>>((act) =>
        {
            return new UIDragScrollView.Callback<System.Boolean>((param) =>
            {
                return ((Func<System.Boolean, System.Boolean>)act)(param);
            });
        });

        // Vector2-taking form, returning the interpreted method's bool.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIDragScrollView.Callback<UnityEngine.Vector2>>((act) =>
        {
            return new UIDragScrollView.Callback<UnityEngine.Vector2>((param) =>
            {
                return ((Func<UnityEngine.Vector2, System.Boolean>)act)(param);
            });
        });

        // float-taking form, returning the interpreted method's bool.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIDragScrollView.Callback<System.Single>>((act) =>
        {
            return new UIDragScrollView.Callback<System.Single>((param) =>
            {
                return ((Func<System.Single, System.Boolean>)act)(param);
            });
        });

        // Message, stack trace and LogType are forwarded in that order, letting interpreted code
        // handle Unity log messages.
        appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Application.LogCallback>((act) =>
        {
            return new UnityEngine.Application.LogCallback((condition, stackTrace, type) =>
            {
                ((Action<System.String, System.String, UnityEngine.LogType>)act)(condition, stackTrace, type);

            });
        });

        // Parameterless load-finished callback.
        appdomain.DelegateManager.RegisterDelegateConvertor<TexutrueLoadTask.OnTexutrueLoad>((act) =>
        {
            return new TexutrueLoadTask.OnTexutrueLoad(() =>
            {
                ((Action)act)();

            });
        });

        // Returns the interpreted method's bool unchanged.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIAnchor.CheckExternScreenNotLimit>((act) =>
        {
            return new UIAnchor.CheckExternScreenNotLimit(() =>
            {
                return ((Func<System.Boolean>)act)();
            });
        });

        // Both byte arrays and the texture are references, so the interpreted method sees the
        // caller's own objects.
        appdomain.DelegateManager.RegisterDelegateConvertor<TakePhotoEventListener.TakePhotoFinishDelegate>((act) =>
        {
            return new TakePhotoEventListener.TakePhotoFinishDelegate((rawBytes, pngBytes, vPngTexture) =>
            {
                ((Action<System.Byte[], System.Byte[], UnityEngine.Texture2D>)act)(rawBytes, pngBytes, vPngTexture);

            });
        });

        // Parameterless bool-returning delegate from WellFired.
        appdomain.DelegateManager.RegisterDelegateConvertor<WellFired.TheInheritMovState>((act) =>
        {
            return new WellFired.TheInheritMovState(() =>
            {
                return ((Func<System.Boolean>)act)();
            });
        });

        // Item GameObject with its wrap index and real index, forwarded in that order.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIWrapContent.OnInitializeItem>((act) =>
        {
            return new UIWrapContent.OnInitializeItem((go, wrapIndex, realIndex) =>
            {
                ((Action<UnityEngine.GameObject, System.Int32, System.Int32>)act)(go, wrapIndex, realIndex);

            });
        });

        // Parameterless callback wrapping the interpreted Action.
        appdomain.DelegateManager.RegisterDelegateConvertor<SoulPowerMoveControl.SoulPowerDelegate>((act) =>
        {
            return new SoulPowerMoveControl.SoulPowerDelegate(() =>
            {
                ((Action)act)();

            });
        });

    }
}
