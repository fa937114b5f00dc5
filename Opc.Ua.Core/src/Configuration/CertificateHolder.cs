/*
 * Carries certificate operations between components. A holder owns a list of commands, and each
 * command names an action, raw certificate bytes and a target store. SetCertificateStore copies
 * the type and path from a configuration identifier into a new store id, and makes the path
 * absolute for "Directory" stores. CertificateHolder derives from MarshalByRefObject, so it is
 * passed by reference across application domains, while the Serializable command classes are
 * copied by value.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua.Configuration
{
    public class CertificateHolder : MarshalByRefObject
    {
        public CertificateHolder()
        {
            // Starts empty so callers can add commands without a null check.
            this.Commands = new List<CertificateCommand>();
        }

        public List<CertificateCommand> Commands { get; set; }
    }

    [Serializable]
    public class CertificateCommand
    {
        public void SetCertificateStore(CertificateStoreIdentifier storeId)
        {
            // A null identifier leaves any earlier StoreId unchanged.
            if (storeId == null)
            {
                return;
            }

            this.StoreId = new CertificateStoreId()
            {
                StoreType = storeId.StoreType,
                StorePath = storeId.StorePath
            };
            this.StoreId.StorePath = GetAbsoluteStorePath(this.StoreId);
        }

        public void SetCertificateStore(CertificateIdentifier storeId)
        {
            if (storeId == null)
            {
                return;
            }

            this.StoreId = new CertificateStoreId()
            {
                StoreType = storeId.StoreType,
                StorePath = storeId.StorePath
            };
            this.StoreId.StorePath = GetAbsoluteStorePath(this.StoreId);
        }

        /// <summary>
        /// Writes the resolved path back into storeId and also returns it. Other store types keep
        /// their path as given.
        /// </summary>
        private string GetAbsoluteStorePath(CertificateStoreId storeId)
        {
            // The comparison is exact and case-sensitive, so "directory" is not resolved.
            if (storeId.StoreType == "Directory")
            {
                storeId.StorePath = Utils.GetAbsoluteDirectoryPath(storeId.StorePath, false, false);
            }
            return storeId.StorePath;
        }

        public CertificateCommandAction CommandAction { get; set; }
        public byte[] CertificateRawData { get; set; }

        public CertificateStoreId StoreId { get; set; }
    }

    [Serializable]
    public class CertificateStoreId
    {
        public CertificateStoreId() { }

        public CertificateStoreId(string storeType, string storePath)
        {
            this.StoreType = storeType;
            this.StorePath = storePath;
        }
        
        public string StoreType { get; set; }
        public string StorePath { get; set; }
    }

    [Serializable]
    public class SslBindingCertificateCommand : CertificateCommand
    {
        public string Address { get; set; }
        public int Port { get; set; }

        public CertificateStoreId SourceStoreId { get; set; }
        public string AppId { get; set; }
    }
}
