/*
 * Sets up a search with a source, language, model version and two part classes, then prints the
 * language and version read back, the discipline and two filter answers for four classes, and a
 * luminaire's product and search properties; the using block disposes the search after the last
 * error is printed.
 */
using System;
using TorviLix;

// A caller's use of the product search: set it up, ask about a few part classes, dispose it.
using (CProductSearch search = new CProductSearch())
{
    search.setDataSource(dataSourceIds.srcContentFolder);
    search.setDescriptionLng(1512);
    search.setQmodelMaxVersionId(3);
    search.setPcs(new[] { partClassId.pcdAirSupplyDevice, partClassId.pceLuminaire });
    Console.WriteLine("language " + search.descriptionLngId() + ", model version " + search.qmodelMaxVersionId());

    foreach (partClassId pc in new[] { partClassId.pcdAirSupplyDevice, partClassId.pcpPump, partClassId.pceLuminaire, partClassId.pcRoot })
    {
        Console.WriteLine(pc + ": " + CProductSearch.disciplineOfPartClass(pc)
            + ", air flow filter " + CProductSearch.isFilterAvailableForClass(searchCriteriaId.scAirQv, pc)
            + ", IP class filter " + CProductSearch.isFilterAvailableForClass(searchCriteriaId.scIPclass, pc));
    }

    CProductSearchItem node = new CProductSearchItem();
    node.pc = partClassId.pceLuminaire;
    CPropertyItem[] props = null;
    search.getProductPropertiesInfo(ref node, ref props);
    Console.WriteLine("product properties of " + node.pc + ": " + string.Join(", ", Array.ConvertAll(props, p => p.id.ToString())));
    // props is passed again and replaced, so the search list, without the luminaire's three
    // electric values, is printed on its own.
    search.getSearchPropertiesInfo(ref node, ref props);
    Console.WriteLine("search properties of " + node.pc + ": " + string.Join(", ", Array.ConvertAll(props, p => p.id.ToString())));
    Console.WriteLine("last error " + search.lastError());
}
