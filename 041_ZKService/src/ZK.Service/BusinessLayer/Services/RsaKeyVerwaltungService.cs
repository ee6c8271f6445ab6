/*
 * Stores one RSA private key per mandant in TAB_RSAKEYVERWALTUNG, encrypted with DESCryptoHelper,
 * and returns either the decrypted private key or the public key derived from it. GetForMandant is
 * the existence check that Create, Delete and Get rely on. The key readers all go through
 * GetPrivateRsaKeyForMandant. Each method opens and disposes its own context from the factory, so
 * the instance keeps nothing between calls except the injected factory and mapper.
 */
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using AutoMapper;
using log4net;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Helper;
using RENBETIX.Extensions.Signing.RSA.Services;


namespace ZK.Service.BusinessLayer.Services
{
    public class RsaKeyVerwaltungService : IRsaKeyVerwaltungService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(RsaKeyVerwaltungService));

        private readonly IDBContextFactory _DBContextFactory;

        private readonly IMapper _Mapper;

        public RsaKeyVerwaltungService(IDBContextFactory dbContextFactory, IMapper mapper)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }


        /// <summary>
        /// Looks up the row by mandant and maps it. The flag is set to true because a row only
        /// exists once Create has stored a key, so callers can read a null result as "no key yet".
        /// If several rows matched, only the first is returned.
        /// </summary>
        public RsaKeyVerwaltungModel GetForMandant(Guid refIdMandant)
        {
            if (refIdMandant == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var rsaKeyVerwaltungDb = dbContext.TAB_RSAKEYVERWALTUNG.Where(w => w.S_REFID_MANDANT == refIdMandant).FirstOrDefault();
                if (rsaKeyVerwaltungDb == null)
                {
                    _Log.Error($"MandantId '{refIdMandant}' not found in TAB_RSAKEYVERWALTUNG");
                    return null;
                }

                var rsaKeyVerwaltungModel = _Mapper.Map<RsaKeyVerwaltungModel>(rsaKeyVerwaltungDb);
                rsaKeyVerwaltungModel.IsKeyAlreadyGenerated = true;
                return rsaKeyVerwaltungModel;
            }
        }
        /// <summary>
        /// Returns the stored KEY after DESCryptoHelper.Decrypt, which gives back the PEM text that
        /// Create encrypted. Returns null when the mandant has no row, so callers must handle null.
        /// </summary>
        public string GetPrivateRsaKeyForMandant(Guid refIdMandant)
        {
            if (refIdMandant == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var rsaKeyVerwaltungDb = dbContext.TAB_RSAKEYVERWALTUNG.Where(w => w.S_REFID_MANDANT == refIdMandant).FirstOrDefault();
                if (rsaKeyVerwaltungDb == null)
                {
                    _Log.Error($"MandantId '{refIdMandant}' not found in TAB_RSAKEYVERWALTUNG");
                    return null;
                }

                var privateRsaKey = DESCryptoHelper.Decrypt(rsaKeyVerwaltungDb.KEY);
                return privateRsaKey;
            }
        }
        /// <summary>
        /// Takes the mandant from the authenticated principal. A null principal is logged and
        /// raised as a plain Exception with the not-authenticated message instead of returning
        /// null.
        /// </summary>
        public string GetPublicRsaKey(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            return GetPublicRsaKeyForMandant(apModel.RefIdMandant);
        }
        public string GetPublicRsaKeyForMandant(Guid refIdMandant)
        {
            if (refIdMandant == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            // The public key is never stored. It is rebuilt on every call from the decrypted
            // private key, so a missing or empty private key gives null rather than an exception.
            var privateRsaKey = GetPrivateRsaKeyForMandant(refIdMandant);
            if (string.IsNullOrEmpty(privateRsaKey))
            {
                return null;
            }

            var pemString = RSASigningService.ExtractRSAPublicKey(privateRsaKey);
            return pemString;
        }
        /// <summary>
        /// When the mandant already has a key, returns false and writes nothing, so a second call
        /// never replaces the first key. Returns true once the new row is saved.
        /// </summary>
        public bool Create(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            var rsaKeyVerwaltungModel = GetForMandant(apModel.RefIdMandant);
            if (rsaKeyVerwaltungModel?.IsKeyAlreadyGenerated == true)
            {
                _Log.Error("Private key is already generated");
                return false;
            }

            // The key is generated and encrypted before the context is opened. Only the encrypted
            // PEM string is written to KEY.
            var pemString = RSASigningService.GenerateRSAPrivateKey();
            var encryptedPrivateKey = DESCryptoHelper.Encrypt(pemString);
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var rsaModel = new TAB_RSAKEYVERWALTUNG()
                {
                    ID = Guid.NewGuid(),
                    KEY = encryptedPrivateKey,
                    S_REFID_MANDANT = apModel.RefIdMandant,
                };
                // Called before Add and SaveChanges so that whatever it sets on the entity goes
                // into the insert.
                dbContext.UpdateLastChangeAndModifier(rsaModel);
                dbContext.TAB_RSAKEYVERWALTUNG.Add(rsaModel);
                dbContext.SaveChanges();
            }

            return true;
        }
        public void Delete(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Nothing is deleted when GetForMandant finds no row. Otherwise the row is loaded
            // again in a fresh context, because the mapped model is not a tracked entity and
            // cannot be removed.
            var rsaKeyVerwaltungModel = GetForMandant(apModel.RefIdMandant);
            if (rsaKeyVerwaltungModel?.IsKeyAlreadyGenerated != true)
            {
                return;
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var rsaModel = dbContext.TAB_RSAKEYVERWALTUNG.Where(w => w.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();
                dbContext.TAB_RSAKEYVERWALTUNG.Remove(rsaModel);
                dbContext.SaveChanges();
            }
        }
        public RsaKeyVerwaltungModel Get(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            var rsaKeyVerwaltungModel = GetForMandant(apModel.RefIdMandant);


            return rsaKeyVerwaltungModel;
        }

    }
}
