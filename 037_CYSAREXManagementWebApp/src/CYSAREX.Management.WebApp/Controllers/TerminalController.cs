using log4net;
using System;
using System.Web;
using System.Web.Mvc;
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;
using CYSAREX.Management.WebApp.App_Start;
using CYSAREX.Management.WebApp.Models.Terminal;
using Unity;

namespace CYSAREX.Management.WebApp.Controllers
{
    [Authorize]
    public class TerminalController : Controller
    {
        private static ILog _Log = LogManager.GetLogger(typeof(TerminalController));

        public ActionResult Index()
        {
            try
            {
                return View(TerminalUebersichtViewModel.Create(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().GetAllTerminals()));
            }
            catch (Exception e)
            {
                _Log.Fatal("", e);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create();
                ModelState.AddModelError("", e.Message);
                return View(indexViewModel);
            }
        }

        public ActionResult Create()
        {
            try
            {
                IMetaInfoService metaInfoService = UnityConfig.GetConfiguredContainer().Resolve<IMetaInfoService>();
                string[] deviceTypes = metaInfoService.GetAllDeviceTypes();
                long[] terminalGroups = metaInfoService.GetAllTerminalGroups();

                TerminalBaseViewModel addViewModel = TerminalBaseViewModel.Create(deviceTypes, terminalGroups);

                return View(addViewModel);
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().GetAllTerminals());
                ModelState.AddModelError("", exception.Message);
                return View("Index", indexViewModel);
            }
        }

        [HttpPost]
        public ActionResult Create(TerminalBaseViewModel addViewModel)
        {
            TerminalModel terminalModel = addViewModel.WriteModel<TerminalBaseViewModel, TerminalModel>();
            try
            {
                if(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().Add(terminalModel) == null)
                {
                    ModelState.AddModelError("", WebAppText.Error_Save);
                    return View(addViewModel);
                }

                return RedirectToAction("Index");
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                IMetaInfoService metaInfoService = UnityConfig.GetConfiguredContainer().Resolve<IMetaInfoService>();
                string[] deviceTypes = metaInfoService.GetAllDeviceTypes();
                long[] terminalGroups = metaInfoService.GetAllTerminalGroups();
                TerminalBaseViewModel addViewModelCopy = TerminalBaseViewModel.CreateFromModel(terminalModel, deviceTypes, terminalGroups);
                ModelState.AddModelError("", exception.Message);
                return View(addViewModelCopy);
            }
        }

        public ActionResult Edit(int deviceId)
        {
            try
            {
                IHardwareService hardwareService = UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>();
                IMetaInfoService metaInfoService = UnityConfig.GetConfiguredContainer().Resolve<IMetaInfoService>();
                TerminalModel terminalModel = hardwareService.GetTerminal(deviceId);
                string[] deviceTypes = metaInfoService.GetAllDeviceTypes();
                long[] terminalGroups = metaInfoService.GetAllTerminalGroups();
                int[] bookLockTimeOutValues = metaInfoService.GetAllBookLockTimeOuts();
                int bookLockTimeOutDefaultValue = metaInfoService.GetDefaultBookLockTimeOut();
                int[] bookOkTimeOutValues = metaInfoService.GetAllBookOkTimeOuts();
                int bookOkTimeOutDefaultValue = metaInfoService.GetDefaultBookOkTimeOut();
                int[] pinLenValues = metaInfoService.GetAllPinLenValues();
                int pinLenDefaultValue = metaInfoService.GetDefaultPinLen();
                TimiViewModel timiViewModel = TimiViewModel.CreateFromModel(terminalModel, deviceTypes, terminalGroups, bookLockTimeOutValues, bookOkTimeOutValues, pinLenValues, bookLockTimeOutDefaultValue, bookOkTimeOutDefaultValue, pinLenDefaultValue);

                return View(timiViewModel);
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().GetAllTerminals());
                ModelState.AddModelError("", exception.Message);
                return View("Index", indexViewModel);
            }
        }

        [HttpPost]
        public ActionResult Edit(TimiViewModel editViewModel)
        {
            TerminalModel terminalModel = editViewModel.WriteModel<TimiViewModel, TerminalModel>();
            try
            {
                ISelectListService selectListService = UnityConfig.GetConfiguredContainer().Resolve<ISelectListService>();
                if (editViewModel.PauseFGEnabled)
                {
                    if (terminalModel.RefIdSelectListFG == null)
                    {
                        int refId = selectListService.AddFGSelectListPause(editViewModel.DeviceId);
                        if (refId > 0)
                        {
                            terminalModel.RefIdSelectListFG = refId;
                        }
                    }
                }
                else
                {
                    if (terminalModel.RefIdSelectListFG != null)
                    {
                        selectListService.Delete((int)editViewModel.RefIdSelectListFG);
                    }
                    terminalModel.RefIdSelectListFG = null;
                }

                if (UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().Edit(terminalModel) == null)
                {
                    ModelState.AddModelError("", WebAppText.Error_Save);
                    return View(editViewModel);
                }
                return RedirectToAction("Index");
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                IMetaInfoService metaInfoService = UnityConfig.GetConfiguredContainer().Resolve<IMetaInfoService>();
                string[] deviceTypes = metaInfoService.GetAllDeviceTypes();
                long[] terminalGroups = metaInfoService.GetAllTerminalGroups();
                int[] bookLockTimeOutValues = metaInfoService.GetAllBookLockTimeOuts();
                int bookLockTimeOutDefaultValue = metaInfoService.GetDefaultBookLockTimeOut();
                int[] bookOkTimeOutValues = metaInfoService.GetAllBookOkTimeOuts();
                int bookOkTimeOutDefaultValue = metaInfoService.GetDefaultBookOkTimeOut();
                int[] pinLenValues = metaInfoService.GetAllPinLenValues();
                int pinLenDefaultValue = metaInfoService.GetDefaultPinLen();
                TimiViewModel addViewModelCopy = TimiViewModel.CreateFromModel(terminalModel, deviceTypes, terminalGroups, bookLockTimeOutValues, bookOkTimeOutValues, pinLenValues, bookLockTimeOutDefaultValue, bookOkTimeOutDefaultValue, pinLenDefaultValue);
                ModelState.AddModelError("", exception.Message);
                return View(addViewModelCopy);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int deviceId)
        {
            try
            {
                IHardwareService hardwareService = UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>();
                ISelectListService selectListService = UnityConfig.GetConfiguredContainer().Resolve<ISelectListService>();
                TerminalModel terminalModel = hardwareService.GetTerminal(deviceId);
                hardwareService.Delete(deviceId);
                if(terminalModel != null)
                {
                    if(terminalModel.RefIdSelectListFG != null)
                    {
                        selectListService.Delete((int)terminalModel.RefIdSelectListFG);
                    }
                }
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(hardwareService.GetAllTerminals());
                return View("Index", indexViewModel);
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().GetAllTerminals());
                ModelState.AddModelError("", exception.Message);
                return View("Index", indexViewModel);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Enable(int deviceId)
        {
            try
            {
                IHardwareService hardwareService = UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>();
                hardwareService.Enable(deviceId);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(hardwareService.GetAllTerminals());

                return View("Index", indexViewModel);
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().GetAllTerminals());
                ModelState.AddModelError("", exception.Message);
                return View("Index", indexViewModel);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Disable(int deviceId)
        {
            try
            {
                IHardwareService hardwareService = UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>();
                hardwareService.Disable(deviceId);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(hardwareService.GetAllTerminals());

                return View("Index", indexViewModel);
            }
            catch (Exception exception)
            {
                _Log.Fatal("", exception);
                TerminalUebersichtViewModel indexViewModel = TerminalUebersichtViewModel.Create(UnityConfig.GetConfiguredContainer().Resolve<IHardwareService>().GetAllTerminals());
                ModelState.AddModelError("", exception.Message);
                return View("Index", indexViewModel);
            }
        }
    }
}
