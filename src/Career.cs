/*
 * A Unity component whose Start and Update do nothing; it only nests a serializable team record.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

public class Career : MonoBehaviour
{
    #region Constructor
    // Use this for initialization
    void Start()
    {
    }
    #endregion

    #region Methods
    // Update is called once per frame
    void Update()
    {
    }
    #endregion

    /// <summary>
    /// Serializable lets Unity store and edit fields of this type in the Inspector.
    /// </summary>
    [System.Serializable]
    public class ListaEquipes
    {
        public int id;
        public string nome;
        public int pontos;
        public int tipoCarro;
        public Transform prefabCarro;
        public string nomePiloto;

    }

}
