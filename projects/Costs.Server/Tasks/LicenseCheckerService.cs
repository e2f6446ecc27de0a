/*
 * Asks the license generator service for a license key for the current license's UserId. If the
 * returned base64 key can be read with the embedded public key, it installs the key in the license
 * guard and sends a statistics event. DoWork uses Monitor.TryEnter so an overlapping call returns
 * at once, and it logs any failure. ForceRemoteCheckLicenseUpdates runs the same request without
 * the lock and lets exceptions reach its caller.
 */
using System;
using Costs.Domain;
using Costs.KeyValueLib;
using Costs.Licensing;
using Costs.Licensing.Net;
using Costs.Server.BackendServices;
using Costs.Server.Licensing;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
  {
  public class LicenseCheckerService
    {
    private IKeyValueStorage keyValueStorage;
    private IЗаказчикRepository заказчикRepository;
    private IUnitOfWorkFactory uowFactory;

    private LicenseGeneratorExternalService licenseGeneratorExternalService;
    protected readonly ILog logger;
    private readonly Core.BackendServices.ILicenseGuardService _licenseGuardService;

    public LicenseCheckerService(ILog logger, Core.BackendServices.ILicenseGuardService licenseGuardService, 
      IKeyValueStorage keyValueStorage, IЗаказчикRepository заказчикRepository,
      IUnitOfWorkFactory uowFactory, ICostsServerOptions serverOptions)
      {
      this.logger = logger;
      _licenseGuardService = licenseGuardService;
      this.keyValueStorage = keyValueStorage;
      this.заказчикRepository = заказчикRepository;
      this.uowFactory = uowFactory;

      licenseGeneratorExternalService = new LicenseGeneratorExternalService(logger, serverOptions.LicenseCheckerUrl);
      }

    private readonly object workInProgressLock = new object();

    public void DoWork()
      {
      // TryEnter without a timeout returns false immediately when another thread holds the lock;
      // Exit in finally runs only after a successful enter.
      if (!System.Threading.Monitor.TryEnter(workInProgressLock))
        return;
      try
        {
        RequestLicenseUpdate();
        }
      catch (Exception exc)
        {
        logger.Error("LicenseCheckerService {0}", exc);
        }
      finally
        {
        System.Threading.Monitor.Exit(workInProgressLock);
        }
      }

    /// <summary>
    /// No lock and no catch: it can overlap DoWork, and errors propagate.
    /// </summary>
    public void ForceRemoteCheckLicenseUpdates() => RequestLicenseUpdate();

    private void RequestLicenseUpdate()
      {
      var guard = _licenseGuardService.GetGuard();

      // Without a current license there is no UserId to ask about.
      if (guard.LicenseInfo.License == null)
        return;

      string base64Key = licenseGeneratorExternalService.GetLicenseKey(guard.LicenseInfo.License.UserId.ToString());
      // An empty reply or a key that fails validation changes nothing; the event is sent only
      // after the key is installed.
      if (!string.IsNullOrEmpty(base64Key) && UpdateLicense(base64Key))
        {
        Statistics.Event("Info", "RemoteLicenseUpdate");
        }
      }

    private bool UpdateLicense(string base64Key)
      {
      if (IsValidLicense(base64Key))
        {
        _licenseGuardService.GetGuard().UpdateLicenseWithBase64Key(base64Key);
        return true;
        }

      return false;
      }

    /// <summary>
    /// A key counts as valid when GetLicenseInfo returns without throwing; the parsed info itself
    /// is discarded. Any exception is logged by message only and gives false.
    /// </summary>
    private bool IsValidLicense(string base64Key)
      {
      try
        {
        var licensePublicKeyXml = Costs.Licensing.Properties.Resources.license_public_key;

        new Base64KeyLicenser().GetLicenseInfo(base64Key, licensePublicKeyXml);
        return true;
        }
      catch (Exception exc)
        {
        logger.Error(exc.Message);
        }

      return false;
      }
    }
  }
